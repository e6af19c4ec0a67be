/*
 * Binds the Java highlight-style interface whose only method returns the native style object
 * behind a style. Managed callers invoke _highlightStyleImpl on the Java peer and get back a
 * wrapped NativeBarcodePickViewHighlightStyle. When Java calls a managed implementation, the
 * static entry point forwards to it and hands the result back as a JNI handle.
 */
namespace Evsanix.DataCapture.Barcode.Pick.UI;

using global::Android.Runtime;
using global::Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.UI;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Object = Java.Lang.Object;

[Register(
     "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle",
     DoNotGenerateAcw = true)]
internal class BarcodePickViewHighlightStyleProxyInvoker : Object, BarcodePickViewHighlightStyleProxy
{
    static readonly JniPeerMembers _members = new XAPeerMembers(
        "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle",
        typeof(BarcodePickViewHighlightStyleProxyInvoker));

    /// <summary>
    /// Stays null until Get_highlightStyleImplHandler first builds the delegate, which is then
    /// reused.
    /// </summary>
    static Delegate? cb__highlightStyleImpl__highlightStyleImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_ui_NativeBarcodePickViewHighlightStyle_;

    static IntPtr java_class_ref => _members.JniPeerType.PeerReference.Handle;

    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    public BarcodePickViewHighlightStyleProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base(
        handle, transfer)
    {
    }

    static Delegate Get_highlightStyleImplHandler()
    {
        if (cb__highlightStyleImpl__highlightStyleImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_ui_NativeBarcodePickViewHighlightStyle_ == null)
            cb__highlightStyleImpl__highlightStyleImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_ui_NativeBarcodePickViewHighlightStyle_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n__highlightStyleImpl);
        return cb__highlightStyleImpl__highlightStyleImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_ui_NativeBarcodePickViewHighlightStyle_;
    }

    static IntPtr n__highlightStyleImpl(IntPtr jnienv, IntPtr native__this)
    {
        var __this = GetObject<BarcodePickViewHighlightStyleProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
        // Java needs a handle it can own, so the managed result is converted to a new local
        // reference rather than returning the wrapper itself.
        return JNIEnv.ToLocalJniHandle(__this._highlightStyleImpl());
    }

    public unsafe NativeBarcodePickViewHighlightStyle _highlightStyleImpl()
    {
        const string __id = "_highlightStyleImpl.()Lcom/evsanix/datacapture/barcode/internal/module/pick/ui/NativeBarcodePickViewHighlightStyle;";
        // The call passes null arguments because the Java method takes no parameters.
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
        // TransferLocalRef gives the returned local reference to the wrapper, which then releases
        // it, so no local reference is left behind in the JNI frame.
        return global::Java.Lang.Object.GetObject<NativeBarcodePickViewHighlightStyle>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
    }
}
