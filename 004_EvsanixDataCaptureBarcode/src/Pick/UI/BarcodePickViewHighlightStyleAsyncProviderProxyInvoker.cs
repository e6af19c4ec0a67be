/*
 * Lets managed code ask a Java highlight-style provider for a style, and lets Java call a managed
 * provider the same way. Outgoing calls turn the request and callback into JNI handles and invoke
 * styleForRequest on the Java peer. Incoming calls turn the raw handles back into wrappers and
 * call StyleForRequest on the managed instance. Both directions resolve through the shared
 * _members table.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

using global::Android.Runtime;
using global::Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
using Object = Java.Lang.Object;

/// <summary>
/// DoNotGenerateAcw stops the build from generating a Java callable wrapper, because the named Java
/// type already exists and this class only binds to it.
/// </summary>
[Register(
     "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncProvider",
     DoNotGenerateAcw = true)
]
internal class BarcodePickViewHighlightStyleAsyncProviderProxyInvoker : Object, BarcodePickViewHighlightStyleAsyncProviderProxy
{
    /// <summary>
    /// Methods are looked up by JNI name and signature on this class, so the class string must
    /// match the Java type exactly.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers(
        "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncProvider",
        typeof(BarcodePickViewHighlightStyleAsyncProviderProxyInvoker));

    /// <summary>
    /// Caches the marshaling delegate for the incoming call and stays null until the handler getter
    /// first runs.
    /// </summary>
    static Delegate? cb_styleForRequest_StyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_;

    static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// The runtime uses this constructor to wrap an existing Java handle; transfer says whether the
    /// wrapper takes ownership of that JNI reference.
    /// </summary>
    public BarcodePickViewHighlightStyleAsyncProviderProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base(
        handle, transfer)
    {
    }

    static Delegate GetStyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_Handler()
    {
        // The delegate is built on first request and cached here. Its cast fixes the native shape:
        // JNIEnv, this, two object references and a void return.
        if (cb_styleForRequest_StyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_ == null)
            cb_styleForRequest_StyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLL_V)n_StyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_);
        return cb_styleForRequest_StyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_;
    }

    static void n_StyleForRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleRequest_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback_(IntPtr jnienv, IntPtr native__this, IntPtr native_request, IntPtr native__callback)
    {
        // DoNotTransfer is used because these local references belong to the JNI caller. The !
        // operators only silence nullability warnings, so a null Java argument reaches
        // StyleForRequest as null.
        var instance = GetObject<BarcodePickViewHighlightStyleAsyncProviderProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var request = GetObject<BarcodePickViewHighlightStyleRequestProxy>(native_request, JniHandleOwnership.DoNotTransfer);
        var callback = GetObject<BarcodePickViewHighlightStyleAsyncCallbackProxy>(native__callback, JniHandleOwnership.DoNotTransfer);
        instance!.StyleForRequest(request!, callback!);
    }

    public unsafe void StyleForRequest(BarcodePickViewHighlightStyleRequestProxy request, BarcodePickViewHighlightStyleAsyncCallbackProxy callback)
    {
        const string __id = "styleForRequest.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleRequest;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncCallback;)V";
        try
        {
            // There is one slot per Java parameter, in the order given in __id, and a null
            // argument becomes a Java null handle.
            var __args = stackalloc JniArgumentValue[2];
            __args[0] = new JniArgumentValue(((global::Java.Lang.Object) request)?.Handle ?? IntPtr.Zero);
            __args[1] = new JniArgumentValue(((global::Java.Lang.Object) callback)?.Handle ?? IntPtr.Zero);
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
        finally
        {
            // Keeps both wrappers reachable until the JNI call has returned, so their handles
            // cannot be released during the call.
            global::System.GC.KeepAlive(((global::Java.Lang.Object) request));
            global::System.GC.KeepAlive(((global::Java.Lang.Object) callback));
        }
    }
}
