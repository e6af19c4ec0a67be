/*
 * Binds the Java DataCaptureViewSizeListener interface, whose size-change callback, unlike the one
 * in IDataCaptureViewListenerProxy, also passes the view whose size changed.
 */
using Android.Runtime;
using Java.Interop;
using System;
namespace Evsanix.DataCapture.Core.UI.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/ui/DataCaptureViewSizeListener", "", "Evsanix.DataCapture.Core.UI.Platform.Android.IDataCaptureViewSizeListenerInvoker")]
    public partial interface IDataCaptureViewSizeListener : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// The signature takes a Java DataCaptureView, which is mapped to DataCaptureViewProxy,
        /// then three ints, and returns void, and Java calls arrive through the named invoker's
        /// handler.
        /// </summary>
        [global::Android.Runtime.Register("onSizeChanged", "(Lcom/evsanix/datacapture/core/ui/DataCaptureView;III)V", "GetOnSizeChanged_Lcom_evsanix_datacapture_core_ui_DataCaptureView_IIIHandler:Evsanix.DataCapture.Core.UI.Platform.Android.IDataCaptureViewSizeListenerInvoker, SellaTra")]
        void OnSizeChanged(global::Evsanix.DataCapture.Core.UI.Platform.Android.DataCaptureViewProxy view, int width, int height, int screenRotation);
    }
}
