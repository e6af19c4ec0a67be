/*
 * Wraps a Java object that implements the BarcodeArViewUiListener interface so managed code can
 * call it, and supplies the native callback through which Java calls reach a managed listener.
 * Going out, OnHighlightForBarcodeTapped packs the JNI handles of its four arguments and invokes
 * the abstract Java method by its JNI signature. Coming in, the cached delegate from the handler
 * getter routes to n_OnHighlightForBarcodeTapped, which resolves each handle to a managed peer and
 * forwards the call to the managed listener. Every lookup goes through the static peer-members
 * object declared at the end of the class.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Ar.UI;

/// <exclude />
[Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewUiListener",
  DoNotGenerateAcw = true)]
internal class IBarcodeArViewUiListenerProxyInvoker :
  Java.Lang.Object,
  IBarcodeArViewUiListenerProxy
{
  /// <summary>
  /// Delegate for the incoming Java callback; stays null until the handler getter first runs and is
  /// reused after that.
  /// </summary>
  private static Delegate? cb_onHighlightForBarcodeTapped_OnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View__V;

  public unsafe void OnHighlightForBarcodeTapped(
    Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArProxy barcodeAr,
    Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy barcode,
    Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.IBarcodeArHighlightProxy? highlight,
    Android.Views.View highlightView)
  {
    try
    {
      // One slot per Java parameter, in the order of the signature: BarcodeAr, Barcode,
      // BarcodeArHighlight, View. The array lives on the stack, which is why the method is unsafe.
      Java.Interop.JniArgumentValue* __args =
        stackalloc Java.Interop.JniArgumentValue[4];
      // A null managed argument is passed as IntPtr.Zero, which reaches Java as null.
      __args[0] = new Java.Interop.JniArgumentValue((barcodeAr == null) ? IntPtr.Zero : ((Java.Lang.Object) barcodeAr).Handle);
      __args[1] = new Java.Interop.JniArgumentValue((barcode == null) ? IntPtr.Zero : ((Java.Lang.Object) barcode).Handle);
      __args[2] = new Java.Interop.JniArgumentValue((highlight == null) ? IntPtr.Zero : ((Java.Lang.Object) highlight).Handle);
      __args[3] = new Java.Interop.JniArgumentValue((highlightView == null) ? IntPtr.Zero : ((Java.Lang.Object) highlightView).Handle);
      // The signature string selects the Java method that takes these four object types and
      // returns void (the trailing V), so it must match the Java interface exactly for the method
      // lookup to succeed.
      _members_com_evsanix_datacapture_barcode_ar_ui_BarcodeArViewUiListener.InstanceMethods.InvokeAbstractVoidMethod("onHighlightForBarcodeTapped.(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeAr;Lcom/evsanix/datacapture/barcode/data/Barcode;Lcom/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArHighlight;Landroid/view/View;)V", (Java.Interop.IJavaPeerable) this, __args);
    }
    finally
    {
      // Keeps each managed peer reachable until the Java call has returned, so the garbage
      // collector cannot release a handle while the call still uses it. Doing this in finally
      // keeps the guarantee even when the call throws.
      GC.KeepAlive((object)barcodeAr);
      GC.KeepAlive((object)barcode);
      GC.KeepAlive((object)highlight);
      GC.KeepAlive((object)highlightView);
    }
  }

  /// <summary>
  /// Returns the delegate that the runtime binds to the Java method. It is built once, stored in
  /// the static field and returned on every later request.
  /// </summary>
  static Delegate GetOnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View_Handler()
  {
    if (cb_onHighlightForBarcodeTapped_OnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View__V == null)
      cb_onHighlightForBarcodeTapped_OnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View__V = Android.Runtime.JNINativeWrapper.CreateDelegate((Delegate) new _JniMarshal_PPLLLL_V(n_OnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View_));
    return cb_onHighlightForBarcodeTapped_OnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View__V;
  }

  /// <summary>
  /// Entry point when Java calls onHighlightForBarcodeTapped on this listener. jnienv and
  /// native__this identify the call context and the receiving object, and the remaining handles are
  /// the call's arguments.
  /// </summary>
  static void n_OnHighlightForBarcodeTapped_Lcom_evsanix_datacapture_barcode_ar_capture_BarcodeAr_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_highlight_BarcodeArHighlight_Landroid_view_View_(
    IntPtr jnienv,
    IntPtr native__this,
    IntPtr native_barcodeAr,
    IntPtr native_barcode,
    IntPtr native_highlight,
    IntPtr native_highlightView)
  {
    // DoNotTransfer leaves every JNI reference owned by the caller, so this method releases none
    // of them.
    IBarcodeArViewUiListenerProxy? uiListenerProxy =
      Java.Lang.Object.GetObject<IBarcodeArViewUiListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
    Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArProxy? barcodeAr =
      Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArProxy>(native_barcodeAr, JniHandleOwnership.DoNotTransfer);
    Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy? barcode =
      Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy>(native_barcode, JniHandleOwnership.DoNotTransfer);
    Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.IBarcodeArHighlightProxy? highlight =
      Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.IBarcodeArHighlightProxy>(native_highlight, JniHandleOwnership.DoNotTransfer);
    Android.Views.View? highlightView =
      Java.Lang.Object.GetObject<Android.Views.View>(native_highlightView, JniHandleOwnership.DoNotTransfer);
    // Forwards the resolved peers to the managed listener. A zero handle resolves to null.
    uiListenerProxy.OnHighlightForBarcodeTapped(barcodeAr, barcode, highlight, highlightView);
  }

  /// <summary>
  /// Handle of the Java interface class, read from the shared peer members.
  /// </summary>
  private static nint java_class_ref =>
    IBarcodeArViewUiListenerProxyInvoker._members_com_evsanix_datacapture_barcode_ar_ui_BarcodeArViewUiListener.JniPeerType.PeerReference.Handle;

  /// <summary>
  /// Tells the interop layer which Java type and members this peer is bound to. The attributes hide
  /// it from the debugger and from editor browsing.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public override Java.Interop.JniPeerMembers JniPeerMembers =>
    IBarcodeArViewUiListenerProxyInvoker._members_com_evsanix_datacapture_barcode_ar_ui_BarcodeArViewUiListener;

  /// <summary>
  /// ThresholdClass and ThresholdType report the Java class and the managed type this wrapper is
  /// bound to, both taken from the same peer members.
  /// </summary>
  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  protected override nint ThresholdClass =>
    IBarcodeArViewUiListenerProxyInvoker._members_com_evsanix_datacapture_barcode_ar_ui_BarcodeArViewUiListener.JniPeerType.PeerReference.Handle;

  [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  protected override Type ThresholdType =>
    IBarcodeArViewUiListenerProxyInvoker._members_com_evsanix_datacapture_barcode_ar_ui_BarcodeArViewUiListener.ManagedPeerType;

  /// <summary>
  /// Wraps an existing Java object handle. transfer states whether this wrapper takes over the JNI
  /// reference or leaves it with the caller.
  /// </summary>
  public IBarcodeArViewUiListenerProxyInvoker(
    nint handle,
    JniHandleOwnership transfer)
    : base(handle, transfer)
  {
  }

  /// <summary>
  /// Peer members for the Java interface, found by its JNI class name and paired with this managed
  /// type. Every invocation and override above goes through it.
  /// </summary>
  private static readonly Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_barcode_ar_ui_BarcodeArViewUiListener =
    new Android.Runtime.XAPeerMembers("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewUiListener", typeof (IBarcodeArViewUiListenerProxyInvoker));
}
