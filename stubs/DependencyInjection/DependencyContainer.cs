/*
 * Stand-in for the host program's shared dependency container: one static Unity container that
 * the library registers its types with and that callers resolve them from.
 */
using Unity;
using Unity.Lifetime;

namespace TechSmith.DependencyInjection.Dependency
{
    public static class DependencyContainer
    {
        private static readonly IUnityContainer _container = new UnityContainer();

        public static void RegisterType<TFrom, TTo>() where TTo : TFrom
        {
            _container.RegisterType<TFrom, TTo>();
        }

        public static void RegisterType<T>(ITypeLifetimeManager lifetimeManager)
        {
            _container.RegisterType<T>(lifetimeManager);
        }

        public static T Resolve<T>()
        {
            return _container.Resolve<T>();
        }
    }
}
