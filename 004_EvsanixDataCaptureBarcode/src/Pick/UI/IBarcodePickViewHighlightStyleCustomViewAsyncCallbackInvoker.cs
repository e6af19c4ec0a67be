/*
 * Carries the response of a custom-view highlight-style request between Java and .NET through one
 * method, onData. A managed caller holding a Java callback uses OnData, which passes the response
 * handle to the Java peer. A Java caller reaching a managed callback goes through the static entry
 * point, which rewraps the handles and calls OnData on the managed instance.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

using global::Android.Runtime;
using global::Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

/// <summary>
/// This attribute binds to the existing Java callback type, and no Java wrapper class is generated
/// for it.
/// </summary>
[Register(
     "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewAsyncCallback",
     DoNotGenerateAcw = true)]
internal class IBarcodePickViewHighlightStyleCustomViewAsyncCallbackInvoker : global::Java.Lang.Object,
    IBarcodePickViewHighlightStyleCustomViewAsyncCallback
{
    static readonly JniPeerMembers _members = new XAPeerMembers(
        "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewAsyncCallback",
        typeof(IBarcodePickViewHighlightStyleCustomViewAsyncCallbackInvoker));

    /// <summary>
    /// Caches the delegate for incoming onData calls once it has been created.
    /// </summary>
    static Delegate? cb_onData_OnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse__V;

    static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    public IBarcodePickViewHighlightStyleCustomViewAsyncCallbackInvoker(IntPtr handle, JniHandleOwnership transfer) :
        base(handle, transfer)
    {
    }

    static Delegate GetOnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse_Handler()
    {
        if (cb_onData_OnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse__V == null)
            cb_onData_OnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse_);
        return cb_onData_OnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse__V;
    }

    static void n_OnData_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleCustomViewResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_response)
    {
        // The wrappers are built without taking ownership because the caller's local references
        // stay valid only for this call. A null response is passed on as null.
        var instance = GetObject<IBarcodePickViewHighlightStyleCustomViewAsyncCallback>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var response = GetObject<BarcodePickViewHighlightStyleCustomViewResponseProxy>(native_response, JniHandleOwnership.DoNotTransfer);
        instance!.OnData(response!);
    }

    public unsafe void OnData(BarcodePickViewHighlightStyleCustomViewResponseProxy response)
    {
        const string __id = "onData.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewResponse;)V";
        try
        {
            // A single stack slot holds the response handle, and IntPtr.Zero is sent when the
            // response is null.
            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(((global::Java.Lang.Object) response)?.Handle ?? IntPtr.Zero);
            // This is an interface call, so the Java object's own implementation of onData runs.
            _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
        }
        finally
        {
            // The response wrapper must outlive the JNI call; otherwise its handle could be
            // collected while Java is still reading it.
            global::System.GC.KeepAlive(((global::Java.Lang.Object) response));
        }
    }
}
