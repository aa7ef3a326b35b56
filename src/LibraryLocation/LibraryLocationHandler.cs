/*
 * Gives the deployed library folder, the library folder name inside My Documents, and creates
 * it when it is not there yet.
 */
using System;
using System.IO;

namespace Library.LibraryLocation
{
    public class LibraryLocationHandler : ILibraryLocation
    {
        public string GetDeployedLibraryLocation()
        {
            string location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), LibraryUtils.LibraryFolderName);
            return Directory.CreateDirectory(location).FullName;
        }
    }
}
