/*
 * Lets managed code drive a Java BarcodeClusterEditor object through JNI. Each method packs its
 * arguments into a JNI argument array and invokes the Java method of the same name, looked up by
 * its signature, on the wrapped Java object. Managed arguments are kept alive until the call
 * returns. A static member table, built once for the type from the Java class name, supplies the
 * class handle and the method lookups that every property and call here uses.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Data.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android
{    
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/count/capture/BarcodeClusterEditor", DoNotGenerateAcw=true)]
	internal sealed class BarcodeClusterEditor : Java.Lang.Object
	{
		/// <summary>
		/// Returns the JNI handle of the Java class that _members resolved; every instance shares
		/// it.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the Java.Lang.Object base this type's member table, so that lookups resolve
		/// against the BarcodeClusterEditor Java class.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Reports the Java class handle and the managed type to the Java.Lang.Object base; both
		/// come from the same member table.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer decides whether this wrapper takes
		/// over the reference passed in or leaves it with the caller.
		/// </summary>
		internal BarcodeClusterEditor (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/barcode/count/capture/BarcodeClusterEditor", typeof (BarcodeClusterEditor));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/class[@name='BarcodeClusterEditor']/method[@name='dissolveCluster' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.data.Cluster']]"
		[global::Android.Runtime.Register ("dissolveCluster", "(Lcom/evsanix/datacapture/barcode/data/Cluster;)V", "")]
		public unsafe void DissolveCluster (global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Cluster cluster)
		{
			try {
				// A null cluster is sent as IntPtr.Zero, so Java receives null. The signature
				// string must match the Java method exactly for the lookup to find it.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((cluster == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("dissolveCluster.(Lcom/evsanix/datacapture/barcode/data/Cluster;)V", this, __args);
			} finally {
				// Keeps cluster reachable until the Java call returns, so the handle passed above
				// is not released in the middle of the call.
				global::System.GC.KeepAlive (cluster);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/class[@name='BarcodeClusterEditor']/method[@name='endEditing' and count(parameter)=0]"
		[global::Android.Runtime.Register ("endEditing", "()V", "")]
		public unsafe void EndEditing ()
		{
			// Passes no argument array, which matches the empty parameter list of the ()V
			// signature.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("endEditing.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/class[@name='BarcodeClusterEditor']/method[@name='formCluster' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;? extends com.evsanix.datacapture.barcode.data.Barcode&gt;']]"
		[global::Android.Runtime.Register ("formCluster", "(Ljava/util/List;)V", "")]
		public unsafe void FormCluster (global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy> barcodes)
		{
			// Copies the managed list into a new Java list and takes a local JNI reference to it.
			// Java receives that copy, not the managed IList.
			var native_barcodes = global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy>.ToLocalJniHandle (barcodes);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_barcodes);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("formCluster.(Ljava/util/List;)V", this, __args);
			} finally {
				// Frees the local reference even when the call throws. Without this step, repeated
				// calls on a thread that never returns to Java could fill its JNI local reference
				// table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_barcodes);
				global::System.GC.KeepAlive (barcodes);
			}
		}
	}
}
