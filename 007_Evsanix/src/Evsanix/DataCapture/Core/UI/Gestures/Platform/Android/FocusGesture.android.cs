/*
 * Lets managed code call a Java object that implements the FocusGesture interface, and lets Java
 * call back into a managed implementation of that same interface. Outgoing calls pack their
 * arguments into a stack-allocated JniArgumentValue array and dispatch through the shared _members
 * table by JNI method name and signature. Incoming calls arrive at the static n_ methods, which
 * resolve the managed peer from the raw handle and forward to it. Each n_ method is wrapped once
 * in a delegate that its Get...Handler method caches. Every path depends on _members being bound
 * to the Java class name given in the Register attribute.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Core.UI.Gestures.Platform.Android;

using Common.Geometry.Platform.Android;
using Java.Interop;

// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it attaches to the
// existing Java type named here, and that name must match the one passed to XAPeerMembers at the
// bottom.
[global::Android.Runtime.Register ("com/evsanix/datacapture/core/ui/gesture/FocusGesture", DoNotGenerateAcw=true)]
#nullable disable
internal class IFocusGestureProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy {

	/// <summary>
	/// Raw JNI class handle of the bound Java type, read from the same peer-member table as the
	/// overrides below.
	/// </summary>
	static IntPtr java_class_ref {
		get {
			return _members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members_com_evsanix_datacapture_core_ui_gesture_FocusGesture; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		// Both thresholds point at the FocusGesture peer, the same table that JniPeerMembers
		// returns, so the base class treats this type as the binding's own class.
		get { return _members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java reference; transfer tells the base class whether to take ownership of
	/// handle or to leave it with the caller.
	/// </summary>
	public IFocusGestureProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// Filled lazily by the getter below and then reused; two threads racing past the null check
	/// could each create a delegate, but both wrap the same n_ method and the last write simply
	/// wins.
	/// </summary>
	static Delegate cb_getShowUIIndicator_GetShowUIIndicator_Z;
#pragma warning disable 0169
	static Delegate GetGetShowUIIndicatorHandler ()
	{
		if (cb_getShowUIIndicator_GetShowUIIndicator_Z == null)
			cb_getShowUIIndicator_GetShowUIIndicator_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetShowUIIndicator);
		return cb_getShowUIIndicator_GetShowUIIndicator_Z;
	}

	/// <summary>
	/// Entry point for Java calling getShowUIIndicator on an object backed by a managed
	/// implementation: GetObject with DoNotTransfer finds the managed peer without taking over the
	/// caller's reference, and the property value goes back as the JNI boolean.
	/// </summary>
	static bool n_GetShowUIIndicator (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		return __this.ShowUIIndicator;
	}
#pragma warning restore 0169

	static Delegate cb_setShowUIIndicator_SetShowUIIndicator_Z_V;
#pragma warning disable 0169
	static Delegate GetSetShowUIIndicator_ZHandler ()
	{
		if (cb_setShowUIIndicator_SetShowUIIndicator_Z_V == null)
			cb_setShowUIIndicator_SetShowUIIndicator_Z_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetShowUIIndicator_Z);
		return cb_setShowUIIndicator_SetShowUIIndicator_Z_V;
	}

	/// <summary>
	/// Setter counterpart: the JNI boolean is forwarded unchanged to the managed peer's property.
	/// </summary>
	static void n_SetShowUIIndicator_Z (IntPtr jnienv, IntPtr native__this, bool value)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		__this.ShowUIIndicator = value;
	}
#pragma warning restore 0169

	/// <summary>
	/// Outgoing path: reads and writes go through JNI to the Java object's getShowUIIndicator()Z
	/// and setShowUIIndicator(Z)V, and the constant ids must match those Java signatures exactly or
	/// the method lookup fails at call time.
	/// </summary>
	public unsafe bool ShowUIIndicator {
		get {
			const string __id = "getShowUIIndicator.()Z";
			var __rm = _members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			return __rm;
		}
		set {
			const string __id = "setShowUIIndicator.(Z)V";
			// One slot holds the single boolean argument; stackalloc avoids allocating a heap
			// array on every set.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}

	static Delegate cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V;
#pragma warning disable 0169
	static Delegate GetAddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_Handler ()
	{
		if (cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V == null)
			cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_);
		return cb_addListener_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V;
	}

	static void n_AddListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		// Both handles belong to the JNI caller, hence DoNotTransfer; the listener handle is
		// resolved to the listener proxy interface before being forwarded.
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var listener = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy> (native_listener, JniHandleOwnership.DoNotTransfer);
		__this.AddListener (listener);
	}
#pragma warning restore 0169

	public unsafe void AddListener (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy listener)
	{
		const string __id = "addListener.(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null listener is passed as a zero handle, which Java sees as null; otherwise the
			// listener must be a Java.Lang.Object so its Handle can be read, and the cast throws
			// InvalidCastException for any other implementation.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			// KeepAlive holds the managed wrapper until the JNI call has returned, so a collection
			// cannot release its Java handle while the call is still in progress.
			global::System.GC.KeepAlive (listener);
		}
	}

	static Delegate cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V;
#pragma warning disable 0169
	static Delegate GetRemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_Handler ()
	{
		if (cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V == null)
			cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_);
		return cb_removeListener_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener__V;
	}

	static void n_RemoveListener_Lcom_evsanix_datacapture_core_ui_gesture_FocusGestureListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_listener)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		var listener = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy> (native_listener, JniHandleOwnership.DoNotTransfer);
		__this.RemoveListener (listener);
	}
#pragma warning restore 0169

	public unsafe void RemoveListener (global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy listener)
	{
		const string __id = "removeListener.(Lcom/evsanix/datacapture/core/ui/gesture/FocusGestureListener;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// Same null-to-zero-handle rule as AddListener, and the same cast requirement for
			// non-null listeners.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (listener);
		}
	}

	static Delegate cb_toJson_ToJson_Ljava_lang_String_;
#pragma warning disable 0169
	static Delegate GetToJsonHandler ()
	{
		if (cb_toJson_ToJson_Ljava_lang_String_ == null)
			cb_toJson_ToJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
		return cb_toJson_ToJson_Ljava_lang_String_;
	}

	static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// NewString builds a Java string from the managed result and returns its local reference
		// to the Java caller.
		return global::Android.Runtime.JNIEnv.NewString (__this.ToJson ());
	}
#pragma warning restore 0169

	public unsafe string ToJson ()
	{
		const string __id = "toJson.()Ljava/lang/String;";
		// TransferLocalRef lets GetString take over the local reference returned by toJson and
		// release it after copying the text into a managed string, so no JNI reference is left
		// over per call; a null Java result becomes null.
		return global::Android.Runtime.JNIEnv.GetString (_members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	static Delegate cb_triggerFocus_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V;
#pragma warning disable 0169
	static Delegate GetTriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_Handler ()
	{
		if (cb_triggerFocus_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V == null)
			cb_triggerFocus_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_);
		return cb_triggerFocus_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit__V;
	}

	static void n_TriggerFocus_Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ (IntPtr jnienv, IntPtr native__this, IntPtr native_point)
	{
		var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
		// The point arrives as a raw handle and is resolved to its PointWithUnit wrapper, without
		// taking ownership, before being forwarded to TriggerFocus.
		var point = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit> (native_point, JniHandleOwnership.DoNotTransfer);
		__this.TriggerFocus (point);
	}
#pragma warning restore 0169

	public unsafe void TriggerFocus (global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit point)
	{
		const string __id = "triggerFocus.(Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;)V";
		try {
			var __args = stackalloc JniArgumentValue [1];
			// A null point becomes a zero handle; the KeepAlive below keeps the wrapper, and
			// therefore its handle, valid until the call returns.
			__args [0] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
			_members_com_evsanix_datacapture_core_ui_gesture_FocusGesture.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (point);
		}
	}

	/// <summary>
	/// Lookup table shared by every member of this type: each outgoing call resolves its method id
	/// here from the name-and-signature strings, and the class name passed in must stay in sync
	/// with the Register attribute.
	/// </summary>
	static readonly JniPeerMembers _members_com_evsanix_datacapture_core_ui_gesture_FocusGesture =
		new XAPeerMembers ("com/evsanix/datacapture/core/ui/gesture/FocusGesture", typeof (IFocusGestureProxyInvoker));
}
#nullable restore
