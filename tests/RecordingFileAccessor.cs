/*
 * A file accessor that records each attribute edit instead of making it, as Mono keeps no
 * NotContentIndexed attribute.
 */
using System.Collections.Generic;
using SnagitCommonDotNet.Utilities.Wrappers;

namespace Library.Tests
{
    public class RecordingFileAccessor : IFileAccessor
    {
        public List<string> Edits { get; } = new List<string>();

        public void EditAttributesOfFile(string path, uint attributesToAdd, uint attributesToRemove)
        {
            Edits.Add(System.IO.Path.GetFileName(path) + " +" + attributesToAdd + " -" + attributesToRemove);
        }
    }
}
