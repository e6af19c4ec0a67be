/*
 * Guards access to a platform implementation. The wrapped object is handed out only when the
 * IPlatformChecker resolved from Container reports support, and never as null. HasValue reads the
 * field without that check.
 */
using System;

namespace Evsanix.DataCapture.Common.Internals
{
    public class PlatformSafeWrapper<T> where T : class
    {
        private IPlatformChecker platformChecker;
        private T implementation;

        public PlatformSafeWrapper(T implementation)
        {
            this.implementation = implementation;
        }

        public bool HasValue => implementation != null;

        public bool IsSupported
        {
            get
            {
                // The checker is resolved on first use and cached per wrapper. A null checker
                // makes IsSupported false, so Implementation then throws
                // PlatformNotSupportedException.
                if (platformChecker == null)
                {
                    platformChecker = Container.Resolve<IPlatformChecker>();
                }

                return platformChecker?.IsSupported == true;
            }
        }

        public T Implementation
        {
            get
            {
                if (!IsSupported)
                {
                    throw new PlatformNotSupportedException($"{typeof(T).Name} is not supported on the current platform.");
                }
                return implementation ?? throw new ArgumentNullException(nameof(implementation));
            }
        }

        public void SetOwner<TOwner>(TOwner owner) where TOwner : class
        {
            // Ownership is forwarded only when the implementation implements IOwnedBy for that
            // owner type, and this skips the platform check. Otherwise the call does nothing.
            if (implementation is IOwnedBy<TOwner> ownable)
            {
                ownable.SetOwner(owner);
            }
        }

        public TProxy CastToProxy<TProxy>() where TProxy : class
        {
            return Implementation as TProxy ??
                   throw new InvalidOperationException($"{typeof(T).Name} implementation must also implement proxy interface {typeof(TProxy).Name}");
        }

        public bool TryCastToProxy<TProxy>(out TProxy result) where TProxy : class
        {
            // This goes through Implementation, so it still throws when unsupported or null; only
            // a failed cast returns false.
            result = Implementation as TProxy;
            return result != null;
        }
    }
}
