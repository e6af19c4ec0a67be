/*
 * Wraps the Java SparkScanListener interface so calls can cross between .NET and Java in both
 * directions. Going out, OnBarcodeScanned and OnSessionUpdated turn their three managed arguments
 * into JNI handles and invoke the abstract Java method, found by name and signature. Coming in,
 * each Get...Handler method builds and caches a delegate to a static n_ method. That n_ method
 * wraps the raw Java handles in managed objects and calls the same interface method on the managed
 * implementation. Every path goes through the one static _members lookup, which ties the Java
 * interface path to this type.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.spark.capture']/interface[@name='SparkScanListener']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/spark/capture/SparkScanListener", DoNotGenerateAcw=true)]
	internal class ISparkScanListenerProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanListenerProxy {
		/// <summary>
		/// Binds the Java interface path to this managed type; each class handle, threshold value
		/// and method lookup below comes from here, so the string must match the path in the
		/// Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/spark/capture/SparkScanListener", typeof (ISparkScanListenerProxyInvoker));

		/// <summary>
		/// Handle of the Java class reference held by _members; nothing else in this file reads it.
		/// </summary>
		static nint java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object the shared lookup, so instance methods resolve
			// against the SparkScanListener interface.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// ThresholdClass and ThresholdType tell the base class which Java class and managed
			// type mark the boundary for dispatch; both come from _members, so they always agree
			// with each other.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether the wrapper takes over the
		/// JNI handle, for example TransferLocalRef releases the caller's local reference once the
		/// wrapper holds its own.
		/// </summary>
		public ISparkScanListenerProxyInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.spark.capture']/interface[@name='SparkScanListener']/method[@name='onBarcodeScanned' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.spark.capture.SparkScan'] and parameter[2][@type='com.evsanix.datacapture.barcode.spark.capture.SparkScanSession'] and parameter[3][@type='com.evsanix.datacapture.core.data.FrameData']]"
		[global::Android.Runtime.Register ("onBarcodeScanned", "(Lcom/evsanix/datacapture/barcode/spark/capture/SparkScan;Lcom/evsanix/datacapture/barcode/spark/capture/SparkScanSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "GetOnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler")]
		public unsafe void OnBarcodeScanned (global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanProxy sparkScan, global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanSessionProxy session, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy data)
		{
			// The id is the Java method name, a dot, then its JNI signature: three object
			// parameters written as L...; and a void return V. A mismatch with the Java method
			// makes the lookup fail at call time.
			const string __id = "onBarcodeScanned.(Lcom/evsanix/datacapture/barcode/spark/capture/SparkScan;Lcom/evsanix/datacapture/barcode/spark/capture/SparkScanSession;Lcom/evsanix/datacapture/core/data/FrameData;)V";
			try {
				// One argument slot per parameter, allocated on the stack and valid only until
				// this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null argument is sent as IntPtr.Zero, which Java receives as null; otherwise
				// the wrapper's JNI handle is passed.
				__args [0] = new JniArgumentValue ((sparkScan == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sparkScan).Handle);
				__args [1] = new JniArgumentValue ((session == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				__args [2] = new JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Calls through the interface method, so whichever class the Java object belongs
				// to, its own implementation of onBarcodeScanned runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the three managed wrappers reachable until the Java call has returned.
				// Without this, they could be collected during the call and release the handles
				// whose raw values Java is still using.
				global::System.GC.KeepAlive (sparkScan);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Cached native-callable delegate; null until the handler method below first runs.
		/// </summary>
		static Delegate? cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		/// <summary>
		/// Named in the Register attribute; the runtime calls it when it registers natives for a
		/// managed implementation, so that Java's onBarcodeScanned reaches n_OnBarcodeScanned.
		/// </summary>
		static Delegate GetOnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
		{
			// Built on the first request and reused afterwards; JNINativeWrapper.CreateDelegate
			// wraps the static method so it can be called from native code.
			if (cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
				cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_);
			return cb_onBarcodeScanned_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		}

		/// <summary>
		/// jnienv is the JNI environment and native__this is the Java object receiving the call;
		/// the other three are raw references to the Java arguments.
		/// </summary>
		static void n_OnBarcodeScanned_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_ (nint jnienv, nint native__this, nint native_sparkScan, nint native_session, nint native_data)
		{
			// DoNotTransfer because these handles belong to the JNI call, so the wrappers must
			// neither own nor release them. The ! only silences nullable warnings; a zero handle
			// from Java still comes back as null.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var sparkScan = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanProxy> (native_sparkScan, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanSessionProxy> (native_session, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_data, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed object behind native__this, with the same three arguments in
			// the same order.
			__this.OnBarcodeScanned (sparkScan, session, data);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.spark.capture']/interface[@name='SparkScanListener']/method[@name='onSessionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.spark.capture.SparkScan'] and parameter[2][@type='com.evsanix.datacapture.barcode.spark.capture.SparkScanSession'] and parameter[3][@type='com.evsanix.datacapture.core.data.FrameData']]"
		[global::Android.Runtime.Register ("onSessionUpdated", "(Lcom/evsanix/datacapture/barcode/spark/capture/SparkScan;Lcom/evsanix/datacapture/barcode/spark/capture/SparkScanSession;Lcom/evsanix/datacapture/core/data/FrameData;)V", "GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler")]
		public unsafe void OnSessionUpdated (global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanProxy sparkScan, global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanSessionProxy session, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy data)
		{
			// Same signature as onBarcodeScanned, with only the method name changed; the id must
			// match both this Register attribute and the Java interface.
			const string __id = "onSessionUpdated.(Lcom/evsanix/datacapture/barcode/spark/capture/SparkScan;Lcom/evsanix/datacapture/barcode/spark/capture/SparkScanSession;Lcom/evsanix/datacapture/core/data/FrameData;)V";
			try {
				// Three stack slots again, filled in parameter order because Java binds arguments
				// by position.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((sparkScan == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) sparkScan).Handle);
				__args [1] = new JniArgumentValue ((session == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				__args [2] = new JniArgumentValue ((data == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) data).Handle);
				// Dispatches by interface, as in OnBarcodeScanned, so the Java object's own
				// onSessionUpdated runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Same reason as in OnBarcodeScanned: the wrappers stay alive until Java is
				// finished with their handles.
				global::System.GC.KeepAlive (sparkScan);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (data);
			}
		}

		/// <summary>
		/// Separate cache for onSessionUpdated; it is filled only when this handler is first
		/// requested.
		/// </summary>
		static Delegate? cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		/// <summary>
		/// Referenced by name from the Register attribute on OnSessionUpdated, which is how the
		/// runtime finds it.
		/// </summary>
		static Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
		{
			// Lazy creation, as for onBarcodeScanned; afterwards every call returns the same
			// delegate instance.
			if (cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
				cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_);
			return cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		}

		/// <summary>
		/// Entry point that Java reaches for onSessionUpdated; the parameter layout matches
		/// n_OnBarcodeScanned.
		/// </summary>
		static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScan_Lcom_evsanix_datacapture_barcode_spark_capture_SparkScanSession_Lcom_evsanix_datacapture_core_data_FrameData_ (nint jnienv, nint native__this, nint native_sparkScan, nint native_session, nint native_data)
		{
			// Resolves the managed listener for the Java object, without taking ownership of any
			// handle.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var sparkScan = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanProxy> (native_sparkScan, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanSessionProxy> (native_session, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var data = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_data, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			// Delivers the update to the managed implementation; any exception it throws passes
			// through the wrapper that CreateDelegate built.
			__this.OnSessionUpdated (sparkScan, session, data);
		}

	}
}
