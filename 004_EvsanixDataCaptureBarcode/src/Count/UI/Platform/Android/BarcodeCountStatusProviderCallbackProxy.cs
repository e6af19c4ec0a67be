/*
 * Wraps the Java BarcodeCountStatusProviderCallback. Managed code uses it to return a status
 * result to Java and to reach the callback's native implementation object. Both methods look up
 * Java methods by name and signature through the shared _members table. Both use abstract
 * invocation, so the concrete Java subclass's override runs. Returned objects are wrapped with
 * ownership of the JNI local reference, and arguments are kept alive until the call returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusProviderCallback", DoNotGenerateAcw = true)]
	internal sealed partial class BarcodeCountStatusProviderCallbackProxy : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle of the callback class; new hides the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Instance method lookups in this class resolve through _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Same callback class handle as class_ref.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java callback reference; transfer decides who releases it.
		/// </summary>
		internal BarcodeCountStatusProviderCallbackProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.ui.view.status']/class[@name='BarcodeCountStatusProviderCallback']/method[@name='_impl' and count(parameter)=0]"
		[global::Android.Runtime.Register ("_impl", "()Lcom/evsanix/datacapture/barcode/count/internal/module/capture/NativeBarcodeCountStatusProviderCallback;", "")]
		public unsafe global::Com.Evsanix.Datacapture.Barcode.Count.Internal.Module.Capture.NativeBarcodeCountStatusProviderCallback _impl ()
		{
			// Returns the native callback object behind this Java callback. Abstract dispatch runs
			// the subclass's implementation, and TransferLocalRef passes the local reference to
			// the returned wrapper.
			const string __id = "_impl.()Lcom/evsanix/datacapture/barcode/count/internal/module/capture/NativeBarcodeCountStatusProviderCallback;";
			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Count.Internal.Module.Capture.NativeBarcodeCountStatusProviderCallback> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.ui.view.status']/class[@name='BarcodeCountStatusProviderCallback']/method[@name='onStatusReady' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.count.ui.view.status.BarcodeCountStatusResult']]"
		[global::Android.Runtime.Register ("onStatusReady", "(Lcom/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResult;)V", "")]
		public unsafe void OnStatusReadyProxy (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusResultProxy? statusResult)
		{
			// Signature of onStatusReady; statusResult must be a BarcodeCountStatusResult on the
			// Java side.
			const string __id = "onStatusReady.(Lcom/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResult;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null result is sent as a Java null.
				__args [0] = new JniArgumentValue ((statusResult == null) ? IntPtr.Zero : statusResult.Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the result wrapper alive until Java has received it.
				global::System.GC.KeepAlive (statusResult);
			}
		}

		/// <summary>
		/// Binds the Java callback class name to this proxy type for every lookup above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusProviderCallback", typeof (BarcodeCountStatusProviderCallbackProxy));

	}
}
