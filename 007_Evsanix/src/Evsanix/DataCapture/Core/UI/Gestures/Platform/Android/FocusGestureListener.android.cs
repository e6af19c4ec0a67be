/*
 * Bridges the Java FocusGestureListener interface, whose single callback reports a focus gesture
 * together with a point. Managed callers invoke OnFocusGesture, which passes both arguments as JNI
 * handles to the Java method. When Java calls a managed listener instead, the static n_ entry
 * resolves the listener, the gesture and the point from raw handles and forwards them. The
 * callback's delegate is created on first request and cached in a static field, and every method
 * lookup goes through the peer-member table bound at the bottom.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Core.UI.Gestures.Platform.Android;

using Common.Geometry.Platform.Android;
using Java.Interop;

// The Java class name here and the one in the XAPeerMembers initializer must agree, since
// DoNotGenerateAcw binds this type to that existing Java type rather than producing a new one.
[global::Android.Runtime.Register("com/evsanix/datacapture/core/ui/gesture/FocusGestureListener", DoNotGenerateAcw=true)]
#nullable disable
internal class IFocusGestureListenerProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy {

	static IntPtr java_class_ref {
		get {
			return _members_com_evsanix_datacapture_core_ui_gesture_FocusGestureListener.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_com_evsanix_datacapture_core_ui_gesture_FocusGestureListener; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_evsanix_datacapture_core_ui_gesture_FocusGestureListener.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_evsanix_datacapture_core_ui_gesture_FocusGestureListener.ManagedPeerType; }
	}

	public IFocusGestureListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate cb_onFocusGesture_OnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V;
#pragma warning disable 0169
	/// <summary>
	/// Creates the delegate on first request and reuses it afterwards; the _JniMarshal_PPLL_V cast
	/// fixes its shape as env, this, gesture and point, with no return value.
	/// </summary>
	static Delegate GetOnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_Handler ()
	{
		if (cb_onFocusGesture_OnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V == null)
			cb_onFocusGesture_OnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_);
		return cb_onFocusGesture_OnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V;
	}

	/// <summary>
	/// All three handles stay owned by the JNI caller, hence DoNotTransfer on each lookup; the
	/// gesture is resolved to the focus gesture proxy interface, so the listener receives members
	/// such as TriggerFocus and ShowUIIndicator.
	/// </summary>
	static void n_OnFocusGesture_Lcom_evsanix_datacapture_core_ui_gesture_FocusGesture_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_focusGesture, IntPtr native_point)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var focusGesture = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (native_focusGesture, JniHandleOwnership.DoNotTransfer);
		var point = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit> (native_point, JniHandleOwnership.DoNotTransfer);
		__this.OnFocusGesture (focusGesture, point);
	}
#pragma warning restore 0169

	public unsafe void OnFocusGesture (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy focusGesture, global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit point)
	{
		const string __id = "onFocusGesture.(Lcom/evsanix/datacapture/core/ui/gesture/FocusGesture;Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V";
		try {
			// Two slots, filled in the order the signature in __id gives: gesture first, then
			// point.
			var __args = stackalloc JniArgumentValue [2];
			// Each null argument becomes a zero handle, which Java sees as null; each non-null
			// argument must be a Java.Lang.Object or the cast throws.
			__args [0] = new JniArgumentValue ((focusGesture == null) ? IntPtr.Zero : ((global::Java.Lang.Object) focusGesture).Handle);
			__args [1] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
			_members_com_evsanix_datacapture_core_ui_gesture_FocusGestureListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// Both wrappers are kept alive until the call returns, so neither Java handle can be
			// released while the call is in progress.
			global::System.GC.KeepAlive (focusGesture);
			global::System.GC.KeepAlive (point);
		}
	}

	/// <summary>
	/// Every outgoing call resolves onFocusGesture against this Java class by its name and
	/// signature.
	/// </summary>
	static readonly JniPeerMembers _members_com_evsanix_datacapture_core_ui_gesture_FocusGestureListener =
		new XAPeerMembers ("com/evsanix/datacapture/core/ui/gesture/FocusGestureListener", typeof (IFocusGestureListenerProxyInvoker));
}
#nullable restore
