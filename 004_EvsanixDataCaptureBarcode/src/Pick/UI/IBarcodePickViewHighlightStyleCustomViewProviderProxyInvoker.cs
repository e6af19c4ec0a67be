/*
 * Binds the Java provider that answers a highlight-style request with a custom view, delivered
 * later through a callback rather than returned. Managed code calls CustomViewForRequest, which
 * marshals the request and the callback to handles and invokes customViewForRequest on the Java
 * peer. Java calling into a managed provider arrives at the static entry point, which rebuilds the
 * request and the callback as managed wrappers before forwarding. The callback type is the one
 * bound by IBarcodePickViewHighlightStyleCustomViewAsyncCallbackInvoker, so the view result
 * reaches Java or managed code through OnData.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

using global::Android.Runtime;
using global::Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
using Object = Java.Lang.Object;

/// <summary>
/// Marks the class as a binding to the existing Java provider type, and no Java callable wrapper is
/// emitted.
/// </summary>
[Register(
     "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewProvider",
     DoNotGenerateAcw = true)]
internal class IBarcodePickViewHighlightStyleCustomViewProviderProxyInvoker : Object,
    IBarcodePickViewHighlightStyleCustomViewProviderProxy
{
    /// <summary>
    /// Shared by the outgoing call and the base class; it identifies the Java class by name and
    /// this class as the managed peer type.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers(
        "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewProvider",
        typeof(IBarcodePickViewHighlightStyleCustomViewProviderProxyInvoker));

    /// <summary>
    /// Holds the cached delegate for incoming customViewForRequest calls, and is null before the
    /// first lookup.
    /// </summary>
    static Delegate? cb_customViewForRequest_CustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_;

    static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    public IBarcodePickViewHighlightStyleCustomViewProviderProxyInvoker(IntPtr handle, JniHandleOwnership transfer) :
        base(handle, transfer)
    {
    }

    static Delegate GetCustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_Handler()
    {
        if (cb_customViewForRequest_CustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_ == null)
            cb_customViewForRequest_CustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_CustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_);
        return cb_customViewForRequest_CustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_;
    }

    static void n_CustomViewForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewAsyncCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native__callback)
    {
        // All three handles are borrowed from the Java caller, so DoNotTransfer keeps the wrappers
        // from releasing them.
        var instance = GetObject<IBarcodePickViewHighlightStyleCustomViewProviderProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var request = GetObject<BarcodePickViewHighlightStyleRequestProxy>(native_request, JniHandleOwnership.DoNotTransfer);
        // The callback is wrapped as the managed callback interface, so the provider can answer by
        // calling OnData on it.
        var callback = GetObject<IBarcodePickViewHighlightStyleCustomViewAsyncCallback>(native__callback, JniHandleOwnership.DoNotTransfer);
        instance!.CustomViewForRequest(request!, callback!);
    }

    public unsafe void CustomViewForRequest(BarcodePickViewHighlightStyleRequestProxy request, IBarcodePickViewHighlightStyleCustomViewAsyncCallback callback)
    {
        const string __id = "customViewForRequest.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleRequest;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewAsyncCallback;)V";
        try
        {
            // Stack storage sized to the two Java parameters; request goes first and callback
            // second, as in the signature.
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(((global::Java.Lang.Object) request)?.Handle ?? IntPtr.Zero);
            __args[1] = new JniArgumentValue(((global::Java.Lang.Object) callback)?.Handle ?? IntPtr.Zero);
            // The call returns without a view because the result is delivered through the
            // callback.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
        finally
        {
            // Both arguments are kept alive past the JNI call so that neither handle is freed
            // before Java has received it.
            global::System.GC.KeepAlive(((global::Java.Lang.Object) request));
            global::System.GC.KeepAlive(((global::Java.Lang.Object) callback));
        }
    }
}
