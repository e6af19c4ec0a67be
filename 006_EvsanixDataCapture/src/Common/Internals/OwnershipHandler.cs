/*
 * Holds at most one owner reference. Setting a different owner once one exists throws, while
 * setting the same one again is accepted. Owner throws until an owner is set, and Clear allows a
 * new one afterwards.
 */
using System;
using System.Threading;

namespace Evsanix.DataCapture.Common.Internals
{
    public sealed class OwnershipHandler<T> where T : class
    {
        private T owner;
        private readonly Lock ownerGuard = new();

        public bool HasOwner => owner != null;
        public T Owner => owner ?? throw new InvalidOperationException("Owner has not been set.");

        public void SetOwner(T owner)
        {
            if (this.owner != null && this.owner != owner)
            {
                throw new InvalidOperationException("Owner has already been set.");
            }

            this.owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        public void Clear()
        {
            this.owner = null;
        }

        public T GetOrCreateOwner(Func<T> factory)
        {
            if (HasOwner) return Owner;

            // The check is repeated under the lock, and the factory's result is stored as the
            // owner before it is returned to the caller.
            using var scope = this.ownerGuard.EnterScope();

            if (this.HasOwner) return this.Owner;
            this.owner = factory();
            return this.owner;
        }
    }
}
