/*
 * Bridges managed brush highlight settings to the Java settings object on Android. The public
 * constructor unwraps the brush's Android BrushProxy, calls the static Java create method through
 * CreateProxy, and keeps the returned settings as Proxy. HighlightType is then read from that
 * object on each access. Owner is set afterwards by the managed wrapper, and every Java call here
 * goes through the JNI class lookup held in _members.
 */
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using System;
using _Brush = Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy;
using Android.Runtime;
using Java.Interop;
using _BrushSettings = Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.NativeBarcodeFilterOverlaySettingsBrush;


namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android
{
  [Register("com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettingsBrush", DoNotGenerateAcw = true)]
  internal sealed class BarcodeFilterHighlightSettingsBrushProxy :
    Java.Lang.Object, IBarcodeFilterHighlightSettingsBrush
  {
    #region Properties

    public BarcodeFilterHighlightSettingsBrush Owner { get; set; }

    public BarcodeFilterHighlightSettingsProxy Proxy { get; }

    #endregion Properties

    #region Constructors

    public BarcodeFilterHighlightSettingsBrushProxy(Core.UI.Style.Brush brush)
    {
      // The cast requires the brush's implementation to be the Android BrushProxy; any other
      // implementation throws InvalidCastException before the Java call is made.
      Proxy = CreateProxy((_Brush)brush.Implementation);
      this.Brush = brush;
    }

    /// <summary>
    /// Wraps an existing Java reference; Proxy and Brush are not assigned on this path and stay
    /// null.
    /// </summary>
    internal BarcodeFilterHighlightSettingsBrushProxy(IntPtr javaReference, JniHandleOwnership transfer)
      : base(javaReference, transfer)
    {
    }

    #endregion Constructors

    #region IBarcodeFilterHighlightSettingsBrush

    public Core.UI.Style.Brush Brush { get; }

    /// <summary>
    /// Not cached: each read queries Proxy and converts the native value with FromNative.
    /// </summary>
    public BarcodeFilterHighlightType HighlightType =>
      Proxy.HighlightTypeProxy.FromNative();

    #endregion // IBarcodeFilterHighlightSettingsBrush

    #region Java bindings

    private static readonly JniPeerMembers _members = new XAPeerMembers(
      "com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettingsBrush",
      typeof(BarcodeFilterHighlightSettingsBrushProxy));

    internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers => _members;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected override Type ThresholdType => _members.ManagedPeerType;

    [Register("_impl", "()Lcom/evsanix/datacapture/barcode/filter/ui/overlay/NativeBarcodeFilterOverlaySettingsBrush;", "")]
    public unsafe _BrushSettings _impl()
    {
      const string __id = "_impl.()Lcom/evsanix/datacapture/barcode/filter/ui/overlay/NativeBarcodeFilterOverlaySettingsBrush;";
      // Calls the abstract Java instance method _impl with no arguments; the returned local
      // reference is handed over with TransferLocalRef, so the wrapper owns and releases it.
      var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
      return Java.Lang.Object.GetObject<_BrushSettings>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [Register("create", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings;", "")]
    public static unsafe BarcodeFilterHighlightSettingsProxy CreateProxy(_Brush brush)
    {
      const string __id = "create.(Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings;";
      try
      {
        JniArgumentValue* __args = stackalloc JniArgumentValue[1];
        // A null brush is sent as a zero handle, which Java receives as null.
        __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((Java.Lang.Object)brush).Handle);
        var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
        return Java.Lang.Object.GetObject<BarcodeFilterHighlightSettingsProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
      finally
      {
        // Keeps the brush wrapper reachable until the static call returns, so its Java handle is
        // not released while Java is still using the argument.
        GC.KeepAlive(brush);
      }
    }

    #endregion // Java bindings
  }
}
