/*
 * Binds a Java interface so managed code can implement or call its currentTimeMillis method, which
 * returns a long.
 */
using Java.Interop;
using System;
namespace Com.Evsanix.Datacapture.Core.Internal.Sdk
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/sdk/TimeProvider", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.ITimeProviderInvoker")]
    public partial interface ITimeProvider : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature ()J means no arguments and a Java long result, and the handler string
        /// names the invoker type in SellaTra that routes Java calls here.
        /// </summary>
        [global::Android.Runtime.Register("currentTimeMillis", "()J", "GetCurrentTimeMillisHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.ITimeProviderInvoker, SellaTra")]
        long CurrentTimeMillis();
    }
}
