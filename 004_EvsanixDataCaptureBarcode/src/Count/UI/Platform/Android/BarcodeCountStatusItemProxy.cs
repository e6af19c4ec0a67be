/*
 * Wraps the Java BarcodeCountStatusItem, which pairs a tracked barcode with a count status. The
 * managed CreateProxy overload unwraps the barcode's native proxy and converts the status to
 * native form. It then calls the static Java create method and remembers the original managed
 * barcode. Reads of Status, StatusProxy and BarcodeProxy each go back to Java through non-virtual
 * getters. Owner links the proxy to the public item object that wraps it.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
using Evsanix.DataCapture.Barcode.Count.UI.Internals;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusItem", DoNotGenerateAcw = true)]
	internal sealed partial class BarcodeCountStatusItemProxy : global::Java.Lang.Object, IBarcodeCountStatusItem, IOwnedBy<BarcodeCountStatusItem> {
        /// <summary>
        /// The public BarcodeCountStatusItem that wraps this proxy; it is assigned from outside and
        /// not read here.
        /// </summary>
        public BarcodeCountStatusItem Owner { get; set; }

        /// <summary>
        /// barcode.Implementation must be a TrackedBarcodeProxy, or the cast throws
        /// InvalidCastException. Storing barcode afterwards lets Barcode return the caller's own
        /// object, not a new wrapper.
        /// </summary>
        public static BarcodeCountStatusItemProxy CreateProxy(
            TrackedBarcode barcode, BarcodeCountStatus status)
        {
            var proxy = CreateProxy((TrackedBarcodeProxy)barcode.Implementation,
                status.ToNative()!);
            proxy.Barcode = barcode;

            return proxy;
        }

        /// <summary>
        /// Assigned by the managed CreateProxy overload; the handle constructor leaves it unset.
        /// </summary>
        public TrackedBarcode Barcode { get; private set; }
        /// <summary>
        /// Every read calls getStatus in Java and converts the result back; nothing is cached.
        /// </summary>
        public BarcodeCountStatus Status => StatusProxy.FromNative();

        /// <summary>
        /// JNI class handle of BarcodeCountStatusItem; new hides the inherited member of the same
        /// name.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Used when a Java reference is wrapped, such as the object returned by create.
		/// </summary>
		internal BarcodeCountStatusItemProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads getBarcode from Java non-virtually. TransferLocalRef gives the wrapper ownership
		/// of the returned local reference. The stored Barcode property is not consulted.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? BarcodeProxy {
			[global::Android.Runtime.Register ("getBarcode", "()Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;", "")]
			get {
				const string __id = "getBarcode.()Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Reads getStatus the same way; Status converts this proxy to its managed form.
		/// </summary>
		public unsafe global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusProxy? StatusProxy {
			[global::Android.Runtime.Register ("getStatus", "()Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountStatus;", "")]
			get {
				const string __id = "getStatus.()Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountStatus;";
			
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.ui.view.status']/class[@name='BarcodeCountStatusItem']/method[@name='create' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.batch.data.TrackedBarcode'] and parameter[2][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountStatus']]"
		[global::Android.Runtime.Register ("create", "(Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountStatus;)Lcom/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusItem;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusItemProxy? CreateProxy (global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? barcode, global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusProxy? status)
		{
			// Static Java factory: each null argument is sent as a Java null, and the returned
			// local reference is owned by the new wrapper.
			const string __id = "create.(Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountStatus;)Lcom/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusItem;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((barcode == null) ? IntPtr.Zero : barcode.Handle);
				__args [1] = new JniArgumentValue ((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object) status).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusItemProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both arguments stay reachable until create returns, so their handles remain
				// valid during the call.
				global::System.GC.KeepAlive (barcode);
				global::System.GC.KeepAlive (status);
			}
		}

		/// <summary>
		/// Binds the Java class name to this proxy type; the getters, factory and class handle all
		/// resolve through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusItem", typeof (BarcodeCountStatusItemProxy));

	}
}
