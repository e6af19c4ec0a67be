/*
 * Wraps a Java object that implements the scan view UI listener interface so managed code can call
 * it, and carries calls from Java into managed implementations of the same interface. Each of the
 * five callbacks has three parts: a lazily cached delegate field, a handler getter that builds
 * that delegate over a static n_ method for calls coming from Java, and a public method that calls
 * the Java side through JNI. One static peer-members table is shared by every instance and serves
 * all type and method lookups. Arguments cross in both directions as JNI object handles, with null
 * mapped to a zero handle.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Common.Feedback;
using Evsanix.DataCapture.Barcode.Spark.Capture;
using Evsanix.DataCapture.Barcode.Spark.UI;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Barcode.Spark.Feedback;
using Android.Graphics;


namespace Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android {
	/// <summary>
	/// DoNotGenerateAcw means no Java wrapper class is emitted for this type; it only stands in
	/// front of Java objects that already implement the named listener interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/spark/capture/SparkScanViewUiListener", DoNotGenerateAcw=true)]
	internal class ISparkScanViewUiListenerProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy {
		/// <summary>
		/// Binds the Java interface name to this invoker type; every instance method below looks up
		/// its JNI method ID through this table, so the class path here must match the Java type
		/// exactly or those lookups fail when a method is called.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/spark/capture/SparkScanViewUiListener", typeof (ISparkScanViewUiListenerProxyInvoker));

		/// <summary>
		/// Raw JNI handle of the listener interface's class, read from the same peer-members table.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returning the shared static table makes the base object look methods up on the listener
		/// interface rather than on java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener; }
		}

		/// <summary>
		/// Both threshold overrides read from the same table as JniPeerMembers, so the class handle
		/// and managed type the base class sees agree with the method lookups below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer tells the base whether to take over, copy or
		/// leave the incoming handle, so the caller must pass the ownership that matches how it got
		/// handle.
		/// </summary>
		public ISparkScanViewUiListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	
		/// <summary>
		/// Cached delegate for the Java-to-managed path of the count button callback; it stays null
		/// until the handler getter first runs.
		/// </summary>
		static Delegate cb_onBarcodeCountButtonTap_OnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first request, and later calls return that same instance.
		/// </summary>
		static Delegate GetOnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_Handler ()
		{
			// CreateDelegate wraps n_OnBarcodeCountButtonTap so an exception thrown by the managed
			// listener is handled by the runtime instead of unwinding into Java frames; the cast
			// picks a delegate type matching its three IntPtr parameters and void result.
			if (cb_onBarcodeCountButtonTap_OnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V == null)
				cb_onBarcodeCountButtonTap_OnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_);
			return cb_onBarcodeCountButtonTap_OnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V;
		}

		/// <summary>
		/// Entry point when Java calls the callback on a managed implementation: jnienv is the
		/// calling thread's JNI environment, native__this the listener reference and native_view
		/// the argument reference, all owned by the Java caller.
		/// </summary>
		static void n_OnBarcodeCountButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			// DoNotTransfer leaves both local references with the JNI frame, so the wrappers
			// looked up here never delete them; the null-forgiving operator assumes the receiver
			// resolves to a managed listener.
			global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero native_view yields a null view, which is passed on unchanged.
			global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView? view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView> (native_view, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so whichever managed class implements it receives
			// the call.
			__this.OnBarcodeCountButtonTap (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Managed-to-Java direction: calls the abstract method on the Java listener that this
		/// invoker wraps.
		/// </summary>
		public unsafe void OnBarcodeCountButtonTap (global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView view)
		{
			// Method name followed by its JNI signature; the peer-members table uses this string
			// to find and cache the method ID, so it must match the Java declaration exactly.
			const string __id = "onBarcodeCountButtonTap.(Lcom/evsanix/datacapture/barcode/spark/ui/SparkScanView;)V";
			try {
				// A single argument slot on the stack, freed when the method returns, so each call
				// makes no heap allocation for arguments.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view is sent as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The call dispatches virtually, so the Java object's own implementation of the
				// interface method runs.
				_members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view wrapper reachable until the JNI call returns, even if it throws;
				// without it the collector could finalize the wrapper and release the handle still
				// sitting in the argument slot.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// The find button callback follows the same three-part layout as the count button: cached
		/// delegate, Java-facing static handler, managed-facing invoker.
		/// </summary>
		static Delegate cb_onBarcodeFindButtonTap_OnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V;
#pragma warning disable 0169
		static Delegate GetOnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_Handler ()
		{
			if (cb_onBarcodeFindButtonTap_OnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V == null)
				cb_onBarcodeFindButtonTap_OnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_);
			return cb_onBarcodeFindButtonTap_OnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V;
		}

		static void n_OnBarcodeFindButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// As with the count button, a zero argument handle becomes a null view rather than an
			// exception.
			global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView? view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnBarcodeFindButtonTap (view);
		}
#pragma warning restore 0169

		public unsafe void OnBarcodeFindButtonTap (global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView view)
		{
			// A mismatch in this descriptor shows up only when the method is first invoked, as a
			// failed method lookup, not at build time.
			const string __id = "onBarcodeFindButtonTap.(Lcom/evsanix/datacapture/barcode/spark/ui/SparkScanView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// this is passed as the receiver, so the call targets the Java object behind this
				// invoker's own handle.
				_members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// The label capture button callback uses the same delegate caching and two-direction
		/// layout, again with the view as its only argument.
		/// </summary>
		static Delegate cb_onLabelCaptureButtonTap_OnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V;
#pragma warning disable 0169
		static Delegate GetOnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_Handler ()
		{
			if (cb_onLabelCaptureButtonTap_OnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V == null)
				cb_onLabelCaptureButtonTap_OnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_);
			return cb_onLabelCaptureButtonTap_OnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView__V;
		}

		static void n_OnLabelCaptureButtonTap_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The view is resolved separately from the receiver and may be null.
			global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView? view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnLabelCaptureButtonTap (view);
		}
#pragma warning restore 0169

		public unsafe void OnLabelCaptureButtonTap (global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView view)
		{
			const string __id = "onLabelCaptureButtonTap.(Lcom/evsanix/datacapture/barcode/spark/ui/SparkScanView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// The scanning mode callback differs from the button callbacks only in its argument, a
		/// scanning-mode proxy object instead of the view.
		/// </summary>
		static Delegate cb_onScanningModeChange_OnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode__V;
#pragma warning disable 0169
		static Delegate GetOnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode_Handler ()
		{
			if (cb_onScanningModeChange_OnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode__V == null)
				cb_onScanningModeChange_OnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode_);
			return cb_onScanningModeChange_OnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode__V;
		}

		static void n_OnScanningModeChange_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanScanningMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newScanningMode)
		{
			global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The null-forgiving operator only silences the nullable warning; a zero handle still
			// yields null, which the listener receives as is.
			global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeProxy? newScanningMode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeProxy> (native_newScanningMode, JniHandleOwnership.DoNotTransfer)!;
			__this.OnScanningModeChange (newScanningMode);
		}
#pragma warning restore 0169

		public unsafe void OnScanningModeChange (global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeProxy newScanningMode)
		{
			const string __id = "onScanningModeChange.(Lcom/evsanix/datacapture/barcode/spark/ui/SparkScanScanningMode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The proxy is itself a Java-backed object, so its own handle is passed directly
				// and no conversion happens on this side.
				__args [0] = new JniArgumentValue (newScanningMode == null ? IntPtr.Zero : ((global::Java.Lang.Object) newScanningMode).Handle);
				_members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the mode proxy wrapper alive for the whole call, as the view-based methods
				// do for the view.
				global::System.GC.KeepAlive (newScanningMode);
			}
		}

		/// <summary>
		/// The view state callback is the last of the five and carries a state proxy object, the
		/// same way the scanning mode callback carries its mode.
		/// </summary>
		static Delegate cb_onViewStateChanged_OnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState__V;
#pragma warning disable 0169
		static Delegate GetOnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState_Handler ()
		{
			if (cb_onViewStateChanged_OnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState__V == null)
				cb_onViewStateChanged_OnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState_);
			return cb_onViewStateChanged_OnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState__V;
		}

		static void n_OnViewStateChanged_Lcom_evsanix_datacapture_barcode_spark_ui_SparkScanViewState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_newState)
		{
			global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// newState is resolved without taking ownership; the Java caller keeps its local
			// reference.
			global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanViewStateProxy? newState = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanViewStateProxy> (native_newState, JniHandleOwnership.DoNotTransfer)!;
			__this.OnViewStateChanged (newState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Calling this only notifies the wrapped Java listener of a state change; it updates no
		/// managed state.
		/// </summary>
		public unsafe void OnViewStateChanged (global::Evsanix.DataCapture.Barcode.Spark.UI.SparkScanViewStateProxy newState)
		{
			const string __id = "onViewStateChanged.(Lcom/evsanix/datacapture/barcode/spark/ui/SparkScanViewState;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (newState == null ? IntPtr.Zero : ((global::Java.Lang.Object) newState).Handle);
				// This uses the same shared peer-members table as every other method, so the state
				// method's ID is cached next to the button and mode method IDs.
				_members_com_evsanix_datacapture_barcode_spark_capture_SparkScanViewUiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Ensures newState outlives the JNI call, including when the call throws.
				global::System.GC.KeepAlive (newState);
			}
		}
	}
}
