/*
 * Lets managed code call the annotation-provider contract on Java objects that implement it, and
 * lets Java reach managed implementations of it. Outgoing calls go through AnnotationForBarcode,
 * which packs the context, barcode and callback handles into JNI arguments, invokes the abstract
 * Java method, and keeps the managed arguments alive until that call returns. Incoming calls
 * arrive through the handler that the interface's Register attribute names. That handler returns a
 * cached delegate to n_AnnotationForBarcode…, which maps the raw JNI handles to managed peers and
 * dispatches to the managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android {
	/// <summary>
	/// DoNotGenerateAcw means no Java class is produced for this type. It only wraps Java objects
	/// that already implement the interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationProvider", DoNotGenerateAcw=true)]
	internal class IBarcodeArAnnotationProviderProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy {
		/// <summary>
		/// Caches the interface's Java class and its method IDs. The abstract call below looks up
		/// annotationForBarcode here by its full id string.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationProvider", typeof (IBarcodeArAnnotationProviderProxyInvoker));

		/// <summary>
		/// Returns the handle of the interface's Java class from the shared member cache.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at the interface's member cache, so calls resolve
		/// against the interface type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider;
			}
		}

		/// <summary>
		/// Reports the interface's Java class to the runtime for its dispatch checks.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider.ManagedPeerType;
			}
		}
		/// <summary>
		/// Wraps a Java object that implements the interface. transfer decides who owns the
		/// incoming reference.
		/// </summary>
		public IBarcodeArAnnotationProviderProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Holds the marshalling delegate for the incoming annotationForBarcode call; the first
		/// handler call creates it and later calls reuse it.
		/// </summary>
		static Delegate? cb_annotationForBarcode_AnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback__V;
#pragma warning disable 0169
		/// <summary>
		/// The interface's Register attribute names this connector. When a managed class
		/// implementing the interface is registered with Java, the runtime calls it to get the
		/// delegate that backs the Java method.
		/// </summary>
		static Delegate GetAnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback_Handler ()
		{
			if (cb_annotationForBarcode_AnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback__V == null)
				cb_annotationForBarcode_AnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_AnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback_);
			return cb_annotationForBarcode_AnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback__V;
		}

		static void n_AnnotationForBarcode_Landroid_content_Context_Lcom_evsanix_datacapture_barcode_data_Barcode_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_barcode, IntPtr native__callback)
		{
			// The incoming handles belong to the calling JNI frame, so DoNotTransfer maps them to
			// peers without freeing them. __this resolves to the managed object behind the Java
			// instance.
			global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy? barcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy> (native_barcode, JniHandleOwnership.DoNotTransfer);
			// Any of the three Java arguments may be null, and a null arrives as a null managed
			// value.
			global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy.ICallback? callback = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy.ICallback> (native__callback, JniHandleOwnership.DoNotTransfer);
			// The implementation receives these peers and may answer through callback later; this
			// method returns as soon as the call does.
			__this.AnnotationForBarcode (context, barcode, callback);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/interface[@name='BarcodeArAnnotationProvider']/method[@name='annotationForBarcode' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.datacapture.barcode.data.Barcode'] and parameter[3][@type='com.evsanix.datacapture.barcode.ar.ui.annotations.BarcodeArAnnotationProvider.Callback']]"
		public unsafe void AnnotationForBarcode (global::Android.Content.Context? context, global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy? barcode, global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProviderProxy.ICallback? callback)
		{
			const string __id = "annotationForBarcode.(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/data/Barcode;Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationProvider$Callback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// A null managed argument is sent as IntPtr.Zero, which Java sees as null. A
				// non-null argument must derive from Java.Lang.Object, or this cast throws
				// InvalidCastException before the call is made.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (barcode == null ? IntPtr.Zero : ((global::Java.Lang.Object) barcode).Handle);
				__args [2] = new JniArgumentValue (callback == null ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// An abstract invocation uses virtual dispatch, so the Java object's own
				// implementation of annotationForBarcode runs.
				_members_com_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArAnnotationProvider.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps each argument's managed peer reachable until the JNI call has returned, so
				// its Java reference is not released while the call is still using the handle. The
				// finally block applies this even when the call throws.
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (barcode);
				global::System.GC.KeepAlive (callback);
			}
		}

	}
}
