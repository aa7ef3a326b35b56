/*
 * Runs a call into the library store and swallows only the exception that a missing WPF
 * (PresentationFramework) raises at the store's events, so the test can check what the store did.
 */
using System;
using System.IO;

namespace Library.Tests
{
    internal static class MissingWpf
    {
        public static void Ignore(Action action)
        {
            try
            {
                action();
            }
            catch (FileNotFoundException e) when (e.FileName != null && e.FileName.StartsWith("PresentationFramework"))
            {
            }
        }
    }
}
