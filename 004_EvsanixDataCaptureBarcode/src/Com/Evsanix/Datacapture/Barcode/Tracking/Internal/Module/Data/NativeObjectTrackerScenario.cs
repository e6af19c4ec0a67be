/*
 * Exposes the constants of a Java enum, and its static values and valueOf methods, to managed
 * code. Nothing is stored on the managed side: each constant property reads the Java static field
 * through the shared _members table on every access, then wraps the returned reference. ValueOf
 * turns a managed string into a temporary Java string, calls Java's valueOf with it and frees the
 * string afterwards. Values copies Java's array of all constants into a managed array. The only
 * constructor wraps an existing reference, so every instance comes from Java through these
 * members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario", DoNotGenerateAcw=true)]
	internal sealed class NativeObjectTrackerScenario : global::Java.Lang.Enum {

		/// <summary>
		/// Returns the JNI handle of this enum's Java class. The new modifier hides the inherited
		/// member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Points base-class binding code at this type's member table instead of the one for
			// the inherited enum class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reads from the same _members table as ThresholdType, so the class handle and the
			// managed type always match.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered together with the Java class name in _members.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor, and it wraps a reference Java already holds. Managed code
		/// therefore never makes new constants; it only wraps the ones Java defines.
		/// </summary>
		internal NativeObjectTrackerScenario (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every field read and method call in this type resolves through this table, using the JNI
		/// class name given here.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario", typeof (NativeObjectTrackerScenario));
		
		/// <summary>
		/// Register ties this property to the Java constant BARCODE_AR. Its getter shows the
		/// pattern that every constant property below repeats.
		/// </summary>
		[global::Android.Runtime.Register ("BARCODE_AR")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodeAr {
			get {
				// The id joins the Java field name and its JNI type signature with a dot. Both
				// parts must match the Java field exactly, or the lookup fails.
				const string __id = "BARCODE_AR.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				// Reads the static field again on each access rather than caching the result.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef passes ownership of the local reference to the returned
				// wrapper, so the caller has no reference to release.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same read-and-wrap pattern as BarcodeAr, for BARCODE_COUNT. Only the field name in the
		/// id changes.
		/// </summary>
		[global::Android.Runtime.Register ("BARCODE_COUNT")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodeCount {
			get {
				const string __id = "BARCODE_COUNT.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for BARCODE_COUNT_ARKIT. Its field name must be spelled exactly as in Java,
		/// including the suffix.
		/// </summary>
		[global::Android.Runtime.Register ("BARCODE_COUNT_ARKIT")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodeCountArkit {
			get {
				const string __id = "BARCODE_COUNT_ARKIT.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("BARCODE_FIND")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodeFind {
			get {
				const string __id = "BARCODE_FIND.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for BARCODE_PICK. The property name also appears as a namespace segment
		/// elsewhere, so references to it should be qualified.
		/// </summary>
		[global::Android.Runtime.Register ("BARCODE_PICK")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodePick {
			get {
				const string __id = "BARCODE_PICK.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("BARCODE_SELECTION")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodeSelection {
			get {
				const string __id = "BARCODE_SELECTION.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("BARCODE_TRACKING")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario BarcodeTracking {
			get {
				const string __id = "BARCODE_TRACKING.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("LABEL_CAPTURE")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario LabelCapture {
			get {
				const string __id = "LABEL_CAPTURE.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for LEGACY. Like every constant here, it is read fresh from Java on each
		/// access.
		/// </summary>
		[global::Android.Runtime.Register ("LEGACY")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario Legacy {
			get {
				const string __id = "LEGACY.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("MULTI_SMART_LABEL_CAPTURE")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario MultiSmartLabelCapture {
			get {
				const string __id = "MULTI_SMART_LABEL_CAPTURE.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern for SHELF_SEQUENCING, the last constant property in this type.
		/// </summary>
		[global::Android.Runtime.Register ("SHELF_SEQUENCING")]
		public static global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario ShelfSequencing {
			get {
				const string __id = "SHELF_SEQUENCING.Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.internal.module.data']/class[@name='NativeObjectTrackerScenario']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario ValueOf (string? name)
		{
			// Creates a Java string local reference from name; a null name gives IntPtr.Zero.
			// Java's valueOf throws for a null or unknown name, and that exception surfaces on the
			// managed side.
			IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// A static call, so no instance handle is passed, only the name argument.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;", __args);
				// Wraps the constant Java returned and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the temporary Java string whether or not valueOf threw, so repeated calls
				// do not pile up local references.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.tracking.internal.module.data']/class[@name='NativeObjectTrackerScenario']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario[] Values ()
		{
			const string __id = "values.()[Lcom/evsanix/datacapture/barcode/tracking/internal/module/data/NativeObjectTrackerScenario;";
			try {
				// Java's values returns a new array holding every constant in declaration order.
				// GetArray copies it into a managed array of wrappers and takes over the array's
				// local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Barcode.Tracking.Internal.Module.Data.NativeObjectTrackerScenario));
			} finally {
			}
		}

	}
}
