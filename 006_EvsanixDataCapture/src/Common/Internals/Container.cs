/*
 * Wraps the process-wide TinyIoC container so API types can get their platform implementations
 * without touching TinyIoC directly. Platform code registers factories through Register,
 * optionally under a name. Public constructors later call Resolve with the same type and name. A
 * dictionary passed to Resolve travels to TinyIoC as NamedParameterOverloads and reaches the
 * registered lambda as its second argument. There it is copied into a ParameterDictionary for
 * factories that accept one. A type's factory has to be registered before the first Resolve that
 * needs it.
 */
using System;
using System.Collections.Generic;
using TinyIoC;

namespace Evsanix.DataCapture.Common.Internals
{
    /// <summary>
    /// A container class which stores resolvers for all Evsanix types.
    /// </summary>
    /// These are singletons which are requested by the APIs when constructors receive a platform-agnostic DTO type.
    public static class Container
    {
        /// <summary>
        /// Every member reads this on each call, so all registrations and resolutions share
        /// TinyIoC's single static container rather than a per-class instance.
        /// </summary>
        static TinyIoCContainer Current => TinyIoCContainer.Current;

        /// <summary>
        /// Resolves an object implementing a given type.
        /// </summary>
        ///
        /// <returns>An object implementing the given type.</returns>
        ///
        /// <typeparam name="T">Type to be resolved.</typeparam>
        public static T Resolve<T>() where T : class
        {
            // Looks up T with no name and no explicit arguments, so a factory that reads required
            // parameters cannot be satisfied through this overload.
            return Current.Resolve<T>();
        }

        /// <summary>
        /// Resolves a named object implementing a given type.
        /// </summary>
        /// <returns>An object implementing the given type.</returns>
        /// <param name="name">The name of the registration.</param>
        /// <typeparam name="T">Type to be resolved.</typeparam>
        public static T Resolve<T>(string name) where T : class
        {
            // The name must match the one given to Register, as with DataCaptureView, which
            // resolves under the string produced by nameof(IDataCaptureView).
            return Current.Resolve<T>(name);
        }

        /// <summary>
        /// Resolves an object implementing a given type, passing explicit constructor parameters.
        /// </summary>
        /// <returns>An object implementing the given type.</returns>
        /// <param name="parameters">Dictionary containing the explicit parameters to pass to the constructor.</param>
        /// <typeparam name="T">Type to be resolved.</typeparam>
        public static T Resolve<T>(IDictionary<string, object> parameters) where T : class
        {
            // The dictionary is wrapped in NamedParameterOverloads, which is what TinyIoC hands to
            // the registered lambda as p, so a key such as "looping" arrives there under the same
            // string.
            return Current.Resolve<T>(new NamedParameterOverloads(parameters));
        }

        /// <summary>
        /// Resolves a named object implementing a given type, passing explicit constructor parameters.
        /// </summary>
        /// <returns>An object implementing the given type.</returns>
        /// <param name="name">The name of the registration.</param>
        /// <param name="parameters">Dictionary containing the explicit parameters to pass to the constructor.</param>
        /// <typeparam name="T">Type to be resolved.</typeparam>
        public static T Resolve<T>(string name, IDictionary<string, object> parameters) where T : class
        {
            // Combines both lookups; RectangularViewfinder uses it to choose between factories
            // registered under different names, each given the keys its constructor supplies.
            return Current.Resolve<T>(name, new NamedParameterOverloads(parameters));
        }

        /// <summary>
        /// Registers a class factory for the specified type.
        /// </summary>
        /// <remarks>
        /// If the interface type is already registered, it will be replaced
        /// with the one provided by the factory.
        /// </remarks>
        /// <param name="factory">The implementation provider.</param>
        /// <typeparam name="T">The type used to register the implementing provider.</typeparam>
        public static void Register<T>(Func<T> factory) where T : class
        {
            // The wrapper lambda ignores both the container and the parameter overloads, so any
            // dictionary passed to Resolve for this type never reaches the factory. Nothing here
            // caches the result, so each Resolve gets whatever the factory returns.
            Current.Register(factory: (c, p) => factory());
        }

        /// <summary>
        /// Registers a class factory for the specified named type.
        /// </summary>
        /// <remarks>
        /// If the interface type is already registered, it will be replaced
        /// with the one provided by the factory.
        /// </remarks>
        /// <param name="name">The name used to register the implementing provider.</param>
        /// <param name="factory">The implementation provider.</param>
        /// <typeparam name="T">The type used to register the implementing provider.</typeparam>
        public static void Register<T>(string name, Func<T> factory) where T : class
        {
            // Same as the unnamed overload, but the name is passed after the factory and becomes
            // part of the key the named Resolve overloads look up.
            Current.Register(factory: (c, p) => factory(), name);
        }

        /// <summary>
        /// Registers a class factory for the specified type.
        /// </summary>
        /// <remarks>
        /// If the interface type is already registered, it will be replaced
        /// with the one provided by the factory.
        /// </remarks>
        /// <param name="factory">The implementation provider.</param>
        /// <typeparam name="T">The type used to register the implementing provider.</typeparam>
        public static void Register<T>(Func<ParameterDictionary, T> factory) where T : class
        {
            // TinyIoC's parameter overloads p are copied into a new ParameterDictionary on every
            // resolution, giving the factory typed reads over the caller's dictionary.
            Current.Register(factory: (c, p) => factory(new ParameterDictionary(p)));
        }

        /// <summary>
        /// Registers a class factory for the specified named type.
        /// </summary>
        /// <remarks>
        /// If the interface type is already registered, it will be replaced
        /// with the one provided by the factory.
        /// </remarks>
        /// <param name="name">The name used to register the implementing provider.</param>
        /// <param name="factory">The implementation provider.</param>
        /// <typeparam name="T">The type used to register the implementing provider.</typeparam>
        public static void Register<T>(string name, Func<ParameterDictionary, T> factory) where T : class
        {
            // Named form of the parameter-aware registration, matching Resolve calls that supply
            // both a name and a dictionary.
            Current.Register(factory: (c, p) => factory(new ParameterDictionary(p)), name);
        }

        /// <summary>
        /// Resolves an object, passing named arguments written as a tuple of (name, value) pairs.
        /// </summary>
        public static T Resolve<T>(System.Runtime.CompilerServices.ITuple parameters) where T : class
        {
            var named = new Dictionary<string, object>();
            for (int i = 0; i < parameters.Length; i++)
            {
                var pair = (System.Runtime.CompilerServices.ITuple)parameters[i];
                named[(string)pair[0]] = pair[1];
            }
            return Resolve<T>(named);
        }

        /// <summary>
        /// Registers a class factory that reads the caller's named arguments as a dictionary.
        /// </summary>
        public static void Register<T>(Func<IDictionary<string, object>, T> factory) where T : class
        {
            Current.Register(factory: (c, p) => factory(new ParameterDictionary(p)));
        }

        /// <summary>
        /// Registers a named class factory that reads the caller's named arguments as a dictionary.
        /// </summary>
        public static void Register<T>(string name, Func<IDictionary<string, object>, T> factory) where T : class
        {
            Current.Register(factory: (c, p) => factory(new ParameterDictionary(p)), name);
        }
    }
}
