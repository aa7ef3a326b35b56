/*
 * After the host's registrations, as the example makes them, and the library's own, each
 * library service resolves, the store and the manager as one shared instance each.
 */
using Library.LibraryLocation;
using Library.LibraryRestore;
using Library.Moving;
using Library.UI;
using Library.UI.LibraryLocation;
using Library.WindowsSearch;
using TechSmith.DependencyInjection.Dependency;
using Xunit;

namespace Library.Tests
{
    /// <summary>
    /// Registers the example host's dependencies and then the library's in one container, then
    /// resolves the library services from it. The store resolved as its class and as both store
    /// interfaces must be one object, as must the manager and its interface; other interfaces must
    /// resolve to a stated class.
    /// </summary>
    public class RegistrationTests
    {
        [Fact]
        public void RegisteredServicesResolveToTheirClassesAndSharedInstances()
        {
            Example.Program.RegisterHostDependencies();
            DependencyInjection.RegisterLibraryDependencies();

            // The concrete store is resolved first so both interface lookups can be compared
            // against this one object by reference.
            LibraryStore libraryStore = DependencyContainer.Resolve<LibraryStore>();
            Assert.Same(libraryStore, DependencyContainer.Resolve<ILibraryStore>());
            Assert.Same(libraryStore, DependencyContainer.Resolve<ILibraryStoreInterop>());
            // Both sides are resolved separately, so passing means the container hands back one
            // shared manager rather than two.
            Assert.Same(DependencyContainer.Resolve<LibraryManager>(), DependencyContainer.Resolve<ILibraryManager>());
            // IsType passes only on the exact class, so a subclass registered in its place would
            // fail.
            Assert.IsType<CloudLibraryDetector>(DependencyContainer.Resolve<ICloudLibraryDetector>());
            Assert.IsType<CloudIconProvider>(DependencyContainer.Resolve<ICloudIconProvider>());
            Assert.IsType<LibraryLocationFactory>(DependencyContainer.Resolve<ILibraryLocationFactory>());
            Assert.IsType<LibraryLocationHandler>(DependencyContainer.Resolve<ILibraryLocation>());
            Assert.IsType<LibraryRestoreHandler>(DependencyContainer.Resolve<ILibraryRestore>());
            Assert.IsType<LibraryLocationUI>(DependencyContainer.Resolve<ILibraryLocationUI>());
            Assert.IsType<LibraryMover>(DependencyContainer.Resolve<ILibraryMover>());
            Assert.IsType<FileOperationWrapperFactory>(DependencyContainer.Resolve<IFileOperationWrapperFactory>());
        }
    }
}
