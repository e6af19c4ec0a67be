/*
 * Wraps a Java object that implements the pick view listener interface so managed code can call
 * it, and lets Java call managed implementations of the same interface. Each of the four callbacks
 * has two paths. The public method packs the view's JNI handle and invokes the abstract Java
 * method by name and signature. The static n_ method receives a call from Java, turns the raw
 * handles back into managed objects and dispatches to the managed implementation. The static
 * Get…Handler methods build and cache the delegate that registers each n_ method with the runtime,
 * and all paths share one static peer-members table for the Java interface.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
using Java.Interop;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
	/// <summary>
	/// DoNotGenerateAcw stops the build from emitting a Java callable wrapper, because this type
	/// only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener", DoNotGenerateAcw = true)]
	internal class IBarcodePickViewListenerProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewListenerProxy {

		/// <summary>
		/// Built once per process; it holds the Java interface's class reference and resolves
		/// instance methods by the name-and-signature strings used below.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener", typeof (IBarcodePickViewListenerProxyInvoker));

		/// <summary>
		/// Returning the interface's members makes the base Object look up methods on the listener
		/// interface instead of on java/lang/Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener; }
		}

		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Both threshold overrides report the Java interface, so the base class treats this
		/// invoker as the binding for that type when it chooses how to dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.ManagedPeerType; }
		}

		/// <summary>
		/// Called by the runtime with an existing JNI handle; the ownership mode tells the base
		/// class whether to take over or copy that reference.
		/// </summary>
		public IBarcodePickViewListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		/// <summary>
		/// Static, so one delegate serves every instance and stays rooted for as long as the native
		/// side may call it.
		/// </summary>
		static Delegate cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate on the first request and returns the cached one afterwards; the
		/// _JniMarshal_PPL_V cast fixes the native shape as two pointers plus one object handle
		/// with no return value.
		/// </summary>
		static Delegate GetOnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ == null)
				cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
		}

		/// <summary>
		/// Entry point for calls from Java; DoNotTransfer leaves both references owned by the JNI
		/// caller, so nothing is released here before the managed receiver handles the call.
		/// </summary>
		static void n_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<BarcodePickView> (native_view, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFreezed (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// A null view is sent as IntPtr.Zero, which Java receives as null, in a one-slot argument
		/// array on the stack.
		/// </summary>
		public unsafe void OnFreezed (BarcodePickView? view)
		{
			// Method name, then the JNI descriptor: one BarcodePickView argument and a void
			// return; it must match the Java method exactly or the lookup fails.
			const string __id = "onFreezed.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view reachable until the Java call returns, since only its raw handle
				// was passed and the collector could otherwise reclaim it mid-call.
				global::System.GC.KeepAlive (view);
			}
		}

		static Delegate cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the onFreezed handler, for onPaused.
		/// </summary>
		static Delegate GetOnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ == null)
				cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
		}

		/// <summary>
		/// Java-side entry for onPaused; handles are resolved the same way as for onFreezed.
		/// </summary>
		static void n_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<BarcodePickView> (native_view, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPaused (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards onPaused to Java with the same argument packing and lifetime rule as OnFreezed.
		/// </summary>
		public unsafe void OnPaused (BarcodePickView? view)
		{
			// The descriptor differs from onFreezed only in the method name.
			const string __id = "onPaused.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		static Delegate cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
#pragma warning disable 0169
		static Delegate GetOnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ == null)
				cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
		}

		static void n_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<BarcodePickView> (native_view, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStarted (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards onStarted to Java; the view handle is packed and kept alive as in OnFreezed.
		/// </summary>
		public unsafe void OnStarted (BarcodePickView? view)
		{
			const string __id = "onStarted.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		static Delegate cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
#pragma warning disable 0169
		static Delegate GetOnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ == null)
				cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
		}

		static void n_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<BarcodePickView> (native_view, JniHandleOwnership.DoNotTransfer)!;
			__this.OnStopped (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Forwards onStopped to Java; the view handle is packed and kept alive as in OnFreezed.
		/// </summary>
		public unsafe void OnStopped (BarcodePickView? view)
		{
			const string __id = "onStopped.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

	}
}
