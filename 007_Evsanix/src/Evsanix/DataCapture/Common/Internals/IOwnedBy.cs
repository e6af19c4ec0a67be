using System;

namespace Evsanix.DataCapture.Common.Internals
{
    /// <summary>
    /// A disposable object that is owned by another object.
    /// </summary>
    public interface IOwnedBy<T> : IDisposable where T : class
    {
        T Owner { get; set; }

        void SetOwner(T owner) => Owner = owner;
    }
}
