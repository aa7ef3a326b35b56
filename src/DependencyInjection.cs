/*
 * Registers the library module's interfaces and implementations with the shared dependency
 * container, so callers can resolve the library services by interface. Those services can only be
 * resolved after this has run.
 */
using System.Diagnostics.CodeAnalysis;
using Library.LibraryLocation;
using Library.LibraryRestore;
using Library.Moving;
using Library.UI;
using Library.UI.LibraryLocation;
using Library.WindowsSearch;
using SnagitCommonDotNet.Utilities;
using TechSmith.DependencyInjection.Dependency;
using Unity.Lifetime;

namespace Library
{
    [ExcludeFromCodeCoverage]
    public static class DependencyInjection
    {
        public static void RegisterLibraryDependencies()
        {
            DependencyContainer.RegisterType<ICloudLibraryDetector, CloudLibraryDetector>();
            DependencyContainer.RegisterType<ICloudIconProvider, CloudIconProvider>();
            DependencyContainer.RegisterType<ILibraryLocationFactory, LibraryLocationFactory>();
            DependencyContainer.RegisterType<ILibraryLocation, LibraryLocationHandler>();
            DependencyContainer.RegisterType<ILibraryRestore, LibraryRestoreHandler>();
            DependencyContainer.RegisterType<ILibraryLocationUI, LibraryLocationUI>();
            // LibraryStore and LibraryManager get a container-controlled lifetime, so every
            // resolve returns one shared instance, and mapping their interfaces to the concrete
            // types makes the interfaces resolve to that same instance.
            DependencyContainer.RegisterType<LibraryStore>(new ContainerControlledLifetimeManager());
            DependencyContainer.RegisterType<ILibraryStore, LibraryStore>();
            // ILibraryStoreInterop maps to ILibraryStore, which in turn maps to the shared
            // LibraryStore, so both interfaces reach one object.
            DependencyContainer.RegisterType<ILibraryStoreInterop, ILibraryStore>();
            DependencyContainer.RegisterType<LibraryManager>(new ContainerControlledLifetimeManager());
            DependencyContainer.RegisterType<ILibraryManager, LibraryManager>();
            DependencyContainer.RegisterType<ILibraryMover, LibraryMover>();
            DependencyContainer.RegisterType<IFileOperationWrapperFactory, FileOperationWrapperFactory>();
        }
    }
}
