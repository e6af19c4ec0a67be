/*
 * Connects the Java BarcodeCountListener interface with managed code in both directions. Managed
 * callers use the four public methods, which turn their proxy arguments into JNI handles and
 * invoke the listener method of the same name on the wrapped Java object. For calls from Java,
 * each Get...Handler method builds, once, a delegate to a static n_ method. When Java calls
 * through that delegate, the n_ method finds the managed IBarcodeCountListenerProxy behind the
 * Java receiver, wraps the raw argument handles as managed proxies and calls the matching
 * interface method. The member table and the cached delegates are static, so every instance shares
 * them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/count/capture/BarcodeCountListener", DoNotGenerateAcw=true)]
	internal class IBarcodeCountListenerProxyInvoker : Java.Lang.Object, IBarcodeCountListenerProxy
	{
		/// <summary>
		/// Member table for the Java listener interface, built once from its class name. Every JNI
		/// lookup in this class goes through it.
		/// </summary>
		private static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/capture/BarcodeCountListener", typeof (IBarcodeCountListenerProxyInvoker));
		/// <summary>
		/// Cached callback delegates, one for each of the four listener methods. Each stays null
		/// until its Get...Handler method first runs, and is reused after that.
		/// </summary>
		private static Delegate cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V;
		private static Delegate cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V;
		private static Delegate cb_onScan_OnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		private static Delegate cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V;

		/// <summary>
		/// JNI handle of the Java listener interface, read from the member table.
		/// </summary>
		private static nint java_class_ref {
			get {
				return _members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base the listener interface's member table, so that method
		/// lookups resolve against that interface.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener;
			}
		}

		/// <summary>
		/// Reports the interface's class handle and the managed peer type to the base; both come
		/// from the same member table.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that implements the listener; transfer decides whether this wrapper
		/// takes over the reference passed in.
		/// </summary>
		public IBarcodeCountListenerProxyInvoker (nint handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Builds the delegate only while the cache field is empty and returns the cached delegate
		/// on every later request. JNINativeWrapper.CreateDelegate wraps the static method so that
		/// Java can call it.
		/// </summary>
		private static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Handler ()
		{
			if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V == null)
				cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_);
			return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V;
		}

		/// <summary>
		/// Runs when Java calls onObservationStarted: native__this is the Java receiver and
		/// native_mode is its argument. DoNotTransfer leaves both JNI references with the caller,
		/// so the wrappers found here do not release them.
		/// </summary>
		private static void n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A zero mode handle yields null, and that null is passed on to the listener
			// unchanged.
			var mode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy> (native_mode, JniHandleOwnership.DoNotTransfer)!;
			__this.OnObservationStarted (mode);
		}

		/// <summary>
		/// Uses the same lazy caching as the observation-started handler, here for
		/// onObservationStopped.
		/// </summary>
		private static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Handler ()
		{
			if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V == null)
				cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_);
			return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount__V;
		}

		/// <summary>
		/// Mirrors the observation-started callback, but forwards to OnObservationStopped.
		/// </summary>
		private static void n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode)
		{
			global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy> (native_mode, JniHandleOwnership.DoNotTransfer)!;
			__this.OnObservationStopped (mode);
		}

		/// <summary>
		/// Caches the delegate for onScan, whose callback takes three object handles after the
		/// environment and receiver pointers.
		/// </summary>
		private static Delegate GetOnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
		{
			if (cb_onScan_OnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
				cb_onScan_OnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData_);
			return cb_onScan_OnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		}

		/// <summary>
		/// Runs when Java calls onScan. It converts each raw handle to its managed proxy type, in
		/// the order of the Java signature: mode to BarcodeCountProxy, session to
		/// BarcodeCountSessionProxy and data to IFrameDataProxy.
		/// </summary>
		private static void n_OnScan_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode, IntPtr native_session, IntPtr native_data)
		{
			global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy> (native_mode, JniHandleOwnership.DoNotTransfer)!;
			var session = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_data, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed listener on whichever thread Java made the call; nothing
			// here switches threads.
			__this.OnScan (mode, session, data);
		}

		/// <summary>
		/// Caches the delegate for onSessionUpdated, built the same way as the onScan handler.
		/// </summary>
		private static Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
		{
			if (cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
				cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData_);
			return cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		}

		/// <summary>
		/// Performs the same three conversions as the onScan callback, but ends in
		/// OnSessionUpdated.
		/// </summary>
		private static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCount_Lcom_evsanix_datacapture_barcode_count_capture_BarcodeCountSession_Lcom_evsanix_datacapture_core_data_FrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_mode, IntPtr native_session, IntPtr native_data)
		{
			global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var mode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy> (native_mode, JniHandleOwnership.DoNotTransfer)!;
			var session = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_data, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSessionUpdated (mode, session, data);
		}

#pragma warning disable 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/interface[@name='BarcodeCountListener']/method[@name='onObservationStarted' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.count.capture.BarcodeCount']]"
		public unsafe void OnObservationStarted (Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy mode)
		{
			// The id joins the Java method name and its JNI signature; both must match the Java
			// interface for the method to be found.
			const string __id = "onObservationStarted.(Lcom/evsanix/datacapture/barcode/count/capture/BarcodeCount;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null mode is sent to Java as a null reference, by way of IntPtr.Zero.
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				// Calls the interface method on the wrapped Java object, so the Java
				// implementation of onObservationStarted runs.
				_members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps mode reachable until Java returns, so the handle passed above stays valid
				// for the whole call.
				global::System.GC.KeepAlive (mode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/interface[@name='BarcodeCountListener']/method[@name='onObservationStopped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.count.capture.BarcodeCount']]"
		public unsafe void OnObservationStopped (Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy mode)
		{
			// Follows the same pattern as OnObservationStarted, but targets onObservationStopped.
			const string __id = "onObservationStopped.(Lcom/evsanix/datacapture/barcode/count/capture/BarcodeCount;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				_members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (mode);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/interface[@name='BarcodeCountListener']/method[@name='onScan' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.count.capture.BarcodeCount'] and parameter[2][@type='com.evsanix.datacapture.barcode.count.capture.BarcodeCountSession'] and parameter[3][@type='com.evsanix.datacapture.core.data.FrameData']]"
		public unsafe void OnScan (Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy mode, Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSessionProxy session, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy data)
		{
			const string __id = "onScan.(Lcom/evsanix/datacapture/barcode/count/capture/BarcodeCount;Lcom/evsanix/datacapture/barcode/count/capture/BarcodeCountSession;Lcom/evsanix/datacapture/core/data/FrameData;)V";
			try {
				// Three slots, filled in the order mode, session, data to match the Java parameter
				// list. Swapping two of them would hand Java objects of the wrong types.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [1] = new JniArgumentValue (session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				// Each argument becomes a null Java reference when its managed value is null.
				__args [2] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				_members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// All three arguments stay alive until the Java call ends, whether it returns or
				// throws.
				global::System.GC.KeepAlive (mode);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (data);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/interface[@name='BarcodeCountListener']/method[@name='onSessionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.count.capture.BarcodeCount'] and parameter[2][@type='com.evsanix.datacapture.barcode.count.capture.BarcodeCountSession'] and parameter[3][@type='com.evsanix.datacapture.core.data.FrameData']]"
		public unsafe void OnSessionUpdated (Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy mode, Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSessionProxy session, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy data)
		{
			// Differs from OnScan only in the Java method it names; the arguments are packed the
			// same way.
			const string __id = "onSessionUpdated.(Lcom/evsanix/datacapture/barcode/count/capture/BarcodeCount;Lcom/evsanix/datacapture/barcode/count/capture/BarcodeCountSession;Lcom/evsanix/datacapture/core/data/FrameData;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (mode == null ? IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
				__args [1] = new JniArgumentValue (session == null ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				__args [2] = new JniArgumentValue (data == null ? IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Invokes onSessionUpdated on the wrapped Java listener object.
				_members_com_evsanix_datacapture_barcode_count_capture_BarcodeCountListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three arguments reachable for the length of the call, as OnScan does.
				global::System.GC.KeepAlive (mode);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (data);
			}
		}

#pragma warning restore 0169
	}
}
