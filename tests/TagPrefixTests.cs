/*
 * A known prefix with its colon and space is split from the tag in any case; anything
 * else is an unprefixed tag.
 */
using Xunit;

namespace Library.Tests
{
    public class TagPrefixTests
    {
        [Theory]
        [InlineData("App: Firefox", "App", "Firefox")]
        [InlineData("web: Search Page", "Web", "Search Page")]
        [InlineData("App:Firefox", "", "App:Firefox")]
        [InlineData("Machine: Desk", "", "Machine: Desk")]
        public void FromStringSplitsAKnownPrefix(string fullTag, string prefix, string name)
        {
            TagPrefix tagPrefix = TagPrefix.FromString(fullTag, out string tagName);

            Assert.Equal(prefix, tagPrefix.Prefix);
            Assert.Equal(name, tagName);
        }
    }
}
