/*
 * The example's own change notifier: prints a line with the store's folder each time it is told
 * that the store's directory changed.
 */
using System;
using Library;
using TechSmith.DependencyInjection.Dependency;

namespace Example
{
    public class ConsoleChangeNotifier : ILibraryStoreChangeNotifier
    {
        public void StoreDirectoryChanged()
        {
            Console.WriteLine("Store directory changed: " + DependencyContainer.Resolve<ILibraryStore>().LibraryDirectory);
        }
    }
}
