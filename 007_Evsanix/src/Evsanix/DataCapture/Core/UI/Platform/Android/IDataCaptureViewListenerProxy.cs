/*
 * Binds the Java DataCaptureViewListener interface so managed code can receive size-change
 * callbacks from Java.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Evsanix.DataCapture.Core.UI.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/ui/DataCaptureViewListener", "", "Evsanix.DataCapture.Core.UI.Platform.Android.IDataCaptureViewListenerProxyInvoker")]
    public partial interface IDataCaptureViewListenerProxy : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature (III)V means three ints (width, height, screen rotation) and no return
        /// value, and Java calls reach this method through the handler on the named invoker type.
        /// </summary>
        [global::Android.Runtime.Register("onSizeChanged", "(III)V", "GetOnSizeChanged_IIIHandler:Evsanix.DataCapture.Core.UI.Platform.Android.IDataCaptureViewListenerProxyInvoker, SellaTra")]
        void OnSizeChanged(int width, int height, int screenRotation);
    }
}
