/*
 * Bridges the Java BarcodePickViewListener interface and managed code in both directions, for the
 * four view lifecycle events: frozen, paused, started and stopped. When Java calls a listener that
 * is implemented in C#, the runtime takes the delegate from a Get…Handler method named in each
 * Register attribute. The n_ method behind that delegate resolves the managed peers and calls the
 * interface method. The interface's own default method bodies go the other way, forwarding a call
 * on a Java-backed listener to the Java method through the shared JNI member table. DefaultImpls
 * exposes the Java static default helpers, and the invoker wraps Java listener objects that have
 * no managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.ui']/interface[@name='BarcodePickViewListener']"
	[Register ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener", "", "Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxyInvoker")]
	internal interface IBarcodePickViewListenerProxy : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// Holds the JNI lookup table for the Java interface, shared by all four default bodies.
		/// The final true flags the peer type as an interface.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener", typeof (IBarcodePickViewListenerProxy), true);

		/// <summary>
		/// Each field caches the marshalling delegate for one callback, so every Get…Handler call
		/// after the first returns the same instance.
		/// </summary>
		private static Delegate cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		private static Delegate cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		private static Delegate cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		private static Delegate cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;

		/// <summary>
		/// The Register connector string on OnFreezed names this method and the assembly BraleNia,
		/// which is how the runtime finds it when it binds the Java onFreezed callback. It creates
		/// the delegate over the n_ method only on first use.
		/// </summary>
		private static Delegate GetOnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V == null)
				cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onFreezed_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		}

		/// <summary>
		/// The entry point Java reaches through the delegate. The native method arguments are the
		/// JNI environment, the Java listener and the Java view.
		/// </summary>
		private static void n_OnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			// DoNotTransfer leaves ownership of the incoming JNI references with the Java caller,
			// so the managed side does not delete references it did not create. The result is
			// marked non-null because Java always calls this on a live listener.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// There is no null-forgiving marker here, so a null Java view reaches the handler as
			// null.
			var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			// Calls through the interface, so a managed class that overrides OnFreezed receives
			// the event. Otherwise the default body below runs and forwards the call back to Java.
			__this.OnFreezed (view);
		}
		[Register ("onFreezed", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "GetOnFreezed_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy, BraleNia")]
		public unsafe void OnFreezed (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
		{
			try {
				// One stack slot holds the single object argument. The slot lives only for this
				// call, so the memory needs no cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed view is passed as a null Java reference (IntPtr.Zero). Otherwise
				// the view's existing JNI handle is passed.
				__args [0] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The key is "name.signature", which the member table uses to look up and cache
				// the Java method ID. Virtual dispatch lets a Java subclass override run.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onFreezed.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", this, __args);
			} finally {
				// Keeps the view reachable until the Java call returns, so its finalizer cannot
				// release the handle held in the argument slot while Java still uses it.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Same lazy caching as the onFreezed handler, for the onPaused callback.
		/// </summary>
		private static Delegate GetOnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V == null)
				cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onPaused_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		}

		/// <summary>
		/// Same resolution and dispatch as the onFreezed entry point, but for onPaused.
		/// </summary>
		private static void n_OnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnPaused (view);
		}
		[Register ("onPaused", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "GetOnPaused_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy, BraleNia")]
		public unsafe void OnPaused (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPaused.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Same lazy caching as the onFreezed handler, for the onStarted callback.
		/// </summary>
		private static Delegate GetOnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V == null)
				cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onStarted_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		}

		/// <summary>
		/// Same resolution and dispatch as the onFreezed entry point, but for onStarted.
		/// </summary>
		private static void n_OnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnStarted (view);
		}
		[Register ("onStarted", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "GetOnStarted_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy, BraleNia")]
		public unsafe void OnStarted (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStarted.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Same lazy caching as the onFreezed handler, for the onStopped callback.
		/// </summary>
		private static Delegate GetOnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V == null)
				cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onStopped_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
		}

		/// <summary>
		/// Same resolution and dispatch as the onFreezed entry point, but for onStopped.
		/// </summary>
		private static void n_OnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnStopped (view);
		}
		[Register ("onStopped", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "GetOnStopped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler:Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy, BraleNia")]
		public unsafe void OnStopped (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onStopped.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Binds the Java nested class BarcodePickViewListener$DefaultImpls, whose static methods
		/// take the listener as an explicit first argument. DoNotGenerateAcw is set because that
		/// Java class already exists, so no Java wrapper is generated for it.
		/// </summary>
		[Register ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener$DefaultImpls", DoNotGenerateAcw = true)]
		internal sealed class DefaultImpls : Java.Lang.Object {
			/// <summary>
			/// A separate table from the interface's own, because these calls target the nested
			/// class's static methods.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener$DefaultImpls", typeof (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy.DefaultImpls));

			internal static IntPtr class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and
			/// managed type these bindings describe. The base uses them when it chooses how to
			/// dispatch calls.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference. The transfer value decides whether this wrapper
			/// takes ownership of the handle.
			/// </summary>
			internal DefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.ui']/interface[@name='BarcodePickViewListener']/method[@name='onFreezed' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickViewListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickView']]"
			[global::Android.Runtime.Register ("onFreezed", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "")]
			[System.Obsolete ("deprecated")]
			public static unsafe void OnFreezed (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy _this, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (_this is null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
					__args [1] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onFreezed.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", __args);
				} finally {
					// Both managed wrappers must stay reachable until the static call has finished
					// reading their handles.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
				}
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.ui']/interface[@name='BarcodePickViewListener']/method[@name='onPaused' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickViewListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickView']]"
			[global::Android.Runtime.Register ("onPaused", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "")]
			[System.Obsolete ("deprecated")]
			public static unsafe void OnPaused (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy _this, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (_this is null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
					__args [1] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onPaused.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
				}
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.ui']/interface[@name='BarcodePickViewListener']/method[@name='onStarted' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickViewListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickView']]"
			[global::Android.Runtime.Register ("onStarted", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "")]
			[System.Obsolete ("deprecated")]
			public static unsafe void OnStarted (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy _this, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (_this is null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
					__args [1] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onStarted.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
				}
			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.ui']/interface[@name='BarcodePickViewListener']/method[@name='onStopped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickViewListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickView']]"
			[global::Android.Runtime.Register ("onStopped", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", "")]
			[System.Obsolete ("deprecated")]
			public static unsafe void OnStopped (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy _this, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue (_this is null ? IntPtr.Zero : ((global::Java.Lang.Object)_this).Handle);
					__args [1] = new JniArgumentValue ((object?) view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onStopped.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
				}
			}
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.pick.ui']/interface[@name='BarcodePickViewListener']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener", DoNotGenerateAcw=true)]
	internal class IBarcodePickViewListenerProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxy {

		/// <summary>
		/// The invoker declares no listener methods of its own. Calls made through the interface on
		/// it therefore run the interface default bodies, which forward to the wrapped Java object.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the invoker's own table, which is registered under the same Java interface name
		/// as the table above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that implements the listener when it reaches managed code without a
		/// managed peer. The transfer value decides ownership of the handle.
		/// </summary>
		public IBarcodePickViewListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Unlike the interface's table, this one has no interface flag and names the invoker as
		/// the managed type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener", typeof (global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewListenerProxyInvoker));
	}
}
