/*
 * Binds five Java contracts for the pick view to C#. Two provider and callback pairs share one
 * asynchronous shape: the Java side calls a provider with a highlight style request and a callback
 * object, the provider method returns nothing, and the answer arrives when the callback's onData
 * is invoked with a response. One pair answers with a highlight style response and the other with
 * a custom view response. The last contract reports finish button taps together with the view they
 * came from. Each interface names an invoker type that wraps Java objects implementing it, so
 * managed code can call them.
 */
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android
{
    /// <summary>
    /// This is the callback passed to the async style provider, and its onData receives the
    /// highlight style response.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncCallback", "", "Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleAsyncCallbackProxyInvoker")]
    internal interface BarcodePickViewHighlightStyleAsyncCallbackProxy : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// This binds to the Java method onData even though the managed method is named
        /// OnDataProxy, because the Register attribute decides the Java binding, not the C# name.
        /// </summary>
        [global::Android.Runtime.Register("onData", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse;)V", "GetOnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleAsyncCallbackProxyInvoker, BraleNia")]
        void OnDataProxy(global::Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleResponseProxy result);
    }

    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncProvider", "", "Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleAsyncProviderProxyInvoker")]
    internal interface BarcodePickViewHighlightStyleAsyncProviderProxy : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The method returns void, so the style is delivered by calling onData on the supplied
        /// callback rather than by a return value. The request and the callback are therefore
        /// passed in together.
        /// </summary>
        [global::Android.Runtime.Register("styleForRequest", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleRequest;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncCallback;)V", "GetStyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleAsyncProviderProxyInvoker, BraleNia")]
        void StyleForRequest(global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleRequestProxy request, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleAsyncCallbackProxy callback);
    }

    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewAsyncCallback", "", "Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewHighlightStyleCustomViewAsyncCallbackInvoker")]
    internal interface IBarcodePickViewHighlightStyleCustomViewAsyncCallback : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// It shares the Java method name onData with the highlight style callback, but its JNI
        /// signature takes a custom view response, which keeps the two bindings distinct.
        /// </summary>
        [global::Android.Runtime.Register("onData", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewResponse;)V", "GetOnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewHighlightStyleCustomViewAsyncCallbackInvoker, BraleNia")]
        void OnData(global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleCustomViewResponseProxy response);
    }

    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewProvider", "", "Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewHighlightStyleCustomViewProviderProxyInvoker")]
    internal interface IBarcodePickViewHighlightStyleCustomViewProviderProxy : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// It takes the same request type as styleForRequest, but the answer goes back through the
        /// custom view callback instead of the style callback.
        /// </summary>
        [global::Android.Runtime.Register("customViewForRequest", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleRequest;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewAsyncCallback;)V", "GetCustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewHighlightStyleCustomViewProviderProxyInvoker, BraleNia")]
        void CustomViewForRequest(global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewHighlightStyleRequestProxy request, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewHighlightStyleCustomViewAsyncCallback callback);
    }

    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewUiListener", "", "Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewUiListenerProxyInvoker")]
    internal interface IBarcodePickViewUiListenerProxy : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The Java signature passes the BarcodePickView itself, so one listener can serve several
        /// views and tell them apart.
        /// </summary>
        [global::Android.Runtime.Register("onFinishButtonTapped", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "GetOnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewUiListenerProxyInvoker, BraleNia")]
        void OnFinishButtonTapped(global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view);
    }
}
