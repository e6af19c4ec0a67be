// Stand-in for the suite's start-up (DevExpressHandlers, UseDevExpress): the handlers that the suite's assemblies
// register through DevExpressHandlers.TryAddHandler are added to the app's MAUI handler collection.
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Hosting;

namespace DevExpress.Maui.Core.Internal
{
    public static class DevExpressHandlers
    {
        static readonly Dictionary<Type, Type> handlers = new();
        static readonly List<IMauiHandlersCollection> collections = new();
        public static IReadOnlyDictionary<Type, Type> Handlers => handlers;

        public static void TryAddHandler<TView, THandler>() where THandler : Microsoft.Maui.IElementHandler
        {
            lock (handlers)
            {
                if (!handlers.TryAdd(typeof(TView), typeof(THandler))) return;
                foreach (var c in collections) c.TryAddHandler(typeof(TView), typeof(THandler));
            }
        }

        internal static void Attach(IMauiHandlersCollection collection)
        {
            lock (handlers)
            {
                collections.Add(collection);
                foreach (var h in handlers) collection.TryAddHandler(h.Key, h.Value);
            }
        }
    }
}

namespace DevExpress.Maui
{
    public static class MauiAppBuilderExtensions
    {
        /// <summary>Adds the handlers that the suite's assemblies have registered (and will register) to the app.</summary>
        public static MauiAppBuilder UseDevExpress(this MauiAppBuilder builder)
            => builder.ConfigureMauiHandlers(DevExpressHandlers.Attach);
    }
}
