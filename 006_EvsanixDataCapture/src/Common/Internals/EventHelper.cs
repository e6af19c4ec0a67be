/*
 * Creates one shared native listener object when the first handler is added and tears it down when
 * the last is removed, so the platform listener is attached only while handlers exist. Callers
 * pass their own field by ref, plus delegates for creating, attaching, adding, removing and
 * checking emptiness.
 */
using System;

namespace Evsanix.DataCapture.Common.Internals
{
    public static class EventHelper
    {
        public static void AddEventHandler<TInterface, TImplementor>(
            ref TImplementor implementor,
            Func<TImplementor> creator,
            Action<TInterface> setListener,
            Action<TImplementor> add
        )
            where TImplementor : class, TInterface
        {
            if (implementor is null)
            {
                implementor = creator();
                // The listener is attached only on creation; later adds just go into the existing
                // implementor.
                setListener(implementor);
            }

            add(implementor);
        }

        public static void RemoveEventHandler<TInterface, TImplementor>(
            ref TImplementor implementor,
            Func<TImplementor, bool> empty,
            Action<TInterface> unsetListener,
            Action<TImplementor> remove
        )
            where TImplementor : class, TInterface, IDisposable
        {
            if (implementor is null)
            {
                return;
            }

            remove(implementor);

            // The empty predicate decides teardown. The listener is detached before disposal, and
            // the field is reset so the next add creates a fresh one.
            if (empty(implementor))
            {
                unsetListener(implementor);

                implementor?.Dispose();

                implementor = null;
            }
        }
    }
}
