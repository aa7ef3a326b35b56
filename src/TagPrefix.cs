/*
 * Recognizes a known category prefix such as "App: " or "Web: " at the start of a tag string and
 * splits it from the tag name; None stands for an unprefixed tag.
 */
using System;
using System.Linq;

namespace Library
{
    public sealed class TagPrefix
    {
        /// <summary>
        /// Check if fullTag is a valid TagName with prefix and return the cooresponding TagPrefix.  If valid, set tagName to the tag minus the
        /// prefix.  Otherwise, set tagName to the fullTag.
        /// Examples:
        /// fullTag                      out tagName     returned TagPrefix
        /// --------------------------   -------------   ---------------------
        /// App: Firefox                 Firefox         TagPrefix.App
        /// Machine: NotPrefixedCorrect  Machine: No.... TagPrefix.None
        /// NoPrefixForReturnedPrefix    NoPrefixForR... TagPrefix.None
        /// </summary>
        public static TagPrefix FromString(string fullTag, out string tagName)
        {
            // First see if the tag starts with any of the valid prefixes
            string lowercaseFullTag = fullTag.ToLower();
            // The match ignores case but needs both the colon and the space after it, so "app:
            // Firefox" gives App with the name "Firefox", while "App:Firefox" gives None.
            TagPrefix prefix = AllWithPrefix.FirstOrDefault(s => lowercaseFullTag.StartsWith(s.PrefixWithColon.ToLower()));
            if (prefix != null)
            {
                // The name is cut from the original string by the prefix length, so its casing is
                // kept.
                tagName = fullTag.Substring(prefix.PrefixWithColon.Length);
                return prefix;
            }

            // No prefix, so return whole fullTag and None
            tagName = fullTag;
            return None;
        }

        public static TagPrefix None { get; } = new TagPrefix("");

        public static TagPrefix App { get; } = new TagPrefix("App");

        public static TagPrefix Web { get; } = new TagPrefix("Web");

        /// <summary>
        /// None is left out of AllWithPrefix because its empty PrefixWithColon would match every
        /// tag.
        /// </summary>
        public static TagPrefix[] AllWithPrefix = new[] { App, Web };

        private TagPrefix(string prefix)
        {
            Prefix = prefix;
        }

        public string Prefix { get; }

        public string PrefixWithColon
        {
            get
            {
                if (Prefix == "")
                    return "";

                return Prefix + ": ";
            }
        }
    }
}
