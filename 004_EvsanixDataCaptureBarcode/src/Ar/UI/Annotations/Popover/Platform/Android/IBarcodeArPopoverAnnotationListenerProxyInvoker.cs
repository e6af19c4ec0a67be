/*
 * Bridges a Java popover annotation listener object to managed code in both directions. Managed
 * calls to OnPopoverButtonTapped and OnPopoverTapped pack their arguments into JNI values and
 * invoke the abstract Java method by name and signature. Calls from Java arrive through the static
 * n_ callbacks, which map raw handles back to managed peers and call the managed interface method.
 * The handler getters build those callbacks lazily and cache them in static fields, and every JNI
 * lookup goes through one static peer-members object keyed by the Java interface name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw means no Java callable wrapper is generated for this class; it wraps
    /// existing Java listener objects through the handle constructor.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationListener", DoNotGenerateAcw=true)]
    internal class IBarcodeArPopoverAnnotationListenerProxyInvoker : Java.Lang.Object, IBarcodeArPopoverAnnotationListenerProxy {
        /// <summary>
        /// Cached marshalling delegates, one per listener method, filled on first request by the
        /// handler getters and shared by all instances.
        /// </summary>
        static Delegate? cb_onPopoverButtonTapped_OnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_I_V;
        static Delegate? cb_onPopoverTapped_OnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation__V;
#pragma warning disable 0169
		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener.JniPeerType.PeerReference.Handle; }
		}
#pragma warning restore 0169

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsable (EditorBrowsableState.Never)]
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object handle. The transfer value tells the base class whether it
		/// takes over a local or global reference or leaves the reference with the caller.
		/// </summary>
		public IBarcodeArPopoverAnnotationListenerProxyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Builds the delegate on the first call and returns the cached one afterwards. Its marshal
		/// shape matches n_OnPopoverButtonTapped: environment, receiver, two object handles and an
		/// int, returning void.
		/// </summary>
		static Delegate GetOnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_IHandler ()
		{
			if (cb_onPopoverButtonTapped_OnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_I_V == null)
				cb_onPopoverButtonTapped_OnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_I_V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLI_V (n_OnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_I));
			return cb_onPopoverButtonTapped_OnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_I_V;
		}

		/// <summary>
		/// Entry point for calls from Java. Each handle is mapped to its managed peer with
		/// DoNotTransfer, so the JNI references stay owned by the caller. The ! only silences
		/// nullable warnings, so a null Java argument still reaches the listener as null.
		/// </summary>
		static void n_OnPopoverButtonTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationButton_I (IntPtr jnienv, IntPtr native__this, IntPtr native_popover, IntPtr native_button, int buttonIndex)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.IBarcodeArPopoverAnnotationListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var popover = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArPopoverAnnotationProxy> (native_popover, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var button = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationButtonProxy> (native_button, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnPopoverButtonTapped (popover, button, buttonIndex);
		}

		public unsafe void OnPopoverButtonTapped (global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArPopoverAnnotationProxy? popover, global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationButtonProxy? button, int buttonIndex)
		{
			// Method name plus JNI signature (two object arguments, an int, void return). It must
			// match the Java interface method exactly for the lookup to succeed.
			const string __id = "onPopoverButtonTapped.(Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArPopoverAnnotation;Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationButton;I)V";
			try {
				// One stack slot per Java parameter, so the call allocates nothing on the heap. A
				// null argument becomes IntPtr.Zero, a Java null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((popover == null) ? IntPtr.Zero : ((global::Java.Lang.Object) popover).Handle);
				__args [1] = new JniArgumentValue ((button == null) ? IntPtr.Zero : ((global::Java.Lang.Object) button).Handle);
				__args [2] = new JniArgumentValue (buttonIndex);
				_members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Only raw handles went to Java, so these keep the wrappers and their handles
				// alive until the call returns.
				global::System.GC.KeepAlive (popover);
				global::System.GC.KeepAlive (button);
			}
		}

		/// <summary>
		/// Same lazy caching as the button handler, for the one-argument tap callback.
		/// </summary>
		static Delegate GetOnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_Handler ()
		{
			if (cb_onPopoverTapped_OnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation__V == null)
				cb_onPopoverTapped_OnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_));
			return cb_onPopoverTapped_OnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation__V;
		}

		/// <summary>
		/// Mirrors the button callback: it resolves the receiver and popover without taking
		/// ownership, then dispatches to the managed listener.
		/// </summary>
		static void n_OnPopoverTapped_Lcom_evsanix_datacapture_barcode_ar_ui_annotations_BarcodeArPopoverAnnotation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_popover)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.IBarcodeArPopoverAnnotationListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			var popover = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArPopoverAnnotationProxy> (native_popover, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			__this.OnPopoverTapped (popover);
		}

		public unsafe void OnPopoverTapped (global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArPopoverAnnotationProxy? popover)
		{
			const string __id = "onPopoverTapped.(Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArPopoverAnnotation;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((popover == null) ? IntPtr.Zero : ((global::Java.Lang.Object) popover).Handle);
				_members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps popover alive until Java returns, because only its raw handle was passed.
				global::System.GC.KeepAlive (popover);
			}
		}

		/// <summary>
		/// Shared by every instance and by the static members above. The Java name here decides
		/// which class JNI looks up, and the managed type is what ThresholdType reports.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_BarcodeArPopoverAnnotationListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationListener", typeof (IBarcodeArPopoverAnnotationListenerProxyInvoker));
	}
}
