/*
 * Does the host program's part: registers what the library store needs from outside, has the
 * library register itself, then resolves the store, loads its folder and prints what it holds.
 */
using System;
using Library;
using SnagitCommonDotNet.Registry;
using SnagitCommonDotNet.Utilities.Wrappers;
using TechSmith.DependencyInjection.Dependency;

namespace Example
{
    public static class Program
    {
        public static void RegisterHostDependencies()
        {
            DependencyContainer.RegisterType<IRegistryConfig, RegistryConfig>();
            DependencyContainer.RegisterType<IDirectory, DirectoryWrapper>();
            DependencyContainer.RegisterType<IFileAccessor, FileAccessor>();
            DependencyContainer.RegisterType<ILibraryStoreChangeNotifier, ConsoleChangeNotifier>();
        }

        public static void Main()
        {
            RegisterHostDependencies();
            DependencyInjection.RegisterLibraryDependencies();

            ILibraryStore libraryStore = DependencyContainer.Resolve<ILibraryStore>();
            Console.WriteLine("Status: " + libraryStore.Status);
            libraryStore.LoadSettings();
            Console.WriteLine("Library directory: " + libraryStore.LibraryDirectory);
            Console.WriteLine("Missing: " + libraryStore.IsMissing);
        }
    }
}
