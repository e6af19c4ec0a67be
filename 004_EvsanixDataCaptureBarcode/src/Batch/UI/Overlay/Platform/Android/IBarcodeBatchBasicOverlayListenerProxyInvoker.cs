/*
 * Connects the Java listener interface for the basic batch overlay to managed code in both
 * directions, for two calls that take an overlay and a tracked barcode. One returns a brush for
 * that barcode; the other returns nothing and reports a tap. A managed call on an instance packs
 * its arguments as JNI handles and dispatches to the wrapped Java object through a static member
 * table that is shared by all instances. A call from Java enters through a static n_ method,
 * reached by a delegate built once and cached, which wraps the references and calls the managed
 * interface method.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
using Java.Lang;
using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;


namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android {
	/// <summary>
	/// Maps this type onto the existing Java interface by its JNI name; no Java wrapper class is
	/// emitted for it.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlayListener", DoNotGenerateAcw=true)]
	internal class IBarcodeBatchBasicOverlayListenerProxyInvoker : global::Java.Lang.Object, IBarcodeBatchBasicOverlayListenerProxy {

		/// <summary>
		/// One static table per type that holds the Java class and the resolved method IDs. Both
		/// forwarding methods and the overrides below read from it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlayListener", typeof (IBarcodeBatchBasicOverlayListenerProxyInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Points inherited JNI helpers at this interface's member table rather than the base
		/// object's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener; }
		}

		/// <summary>
		/// Class reference the base object uses for dispatch decisions on this peer.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with that class, from the same table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener.ManagedPeerType; }
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed brush call, null until its handler first runs.
		/// </summary>
		static Delegate? cb_brushForTrackedBarcode_BrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the brush method's Register attribute. It builds the delegate
		/// only on the first call and reuses it afterwards.
		/// </summary>
		static Delegate GetBrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			if (cb_brushForTrackedBarcode_BrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ == null)
				cb_brushForTrackedBarcode_BrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_BrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_);
			return cb_brushForTrackedBarcode_BrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		}

		/// <summary>
		/// Entry from Java for the brush call. It wraps the receiver and both arguments, asks the
		/// managed implementation for a brush, and returns it to Java as a local reference.
		/// </summary>
		static IntPtr n_BrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay, IntPtr native_trackedBarcode)
		{
			// Incoming references stay owned by Java (DoNotTransfer); the ! assumes a managed peer
			// exists for the receiver.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchBasicOverlayListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var overlay = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayProxy> (native_overlay, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// A null brush from the managed side reaches Java as a null reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BrushForTrackedBarcode (overlay, trackedBarcode));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.batch.ui.overlay']/interface[@name='BarcodeBatchBasicOverlayListener']/method[@name='brushForTrackedBarcode' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.batch.ui.overlay.BarcodeBatchBasicOverlay'] and parameter[2][@type='com.evsanix.datacapture.barcode.batch.data.TrackedBarcode']]"
		[global::Android.Runtime.Register ("brushForTrackedBarcode", "(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "GetBrushForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchBasicOverlayListenerProxyInvoker, BraleNia")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForTrackedBarcode (global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayProxy? overlay, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? trackedBarcode)
		{
		// Key made of the method name, a dot and its JNI signature; it must match the Java
		// declaration for the method ID lookup to succeed.
		const string __id = "brushForTrackedBarcode.(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			try {
				// Stack buffer with one slot per Java parameter, in declaration order.
				var __args = stackalloc JniArgumentValue [2];
				// Null arguments become zero handles, which Java sees as null.
				__args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Calls the abstract interface method on the Java object this wrapper holds.
				var __rm = _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned local reference is handed to the wrapper; a Java null gives a null
				// brush.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both argument wrappers alive until the call returns, so their handles stay
				// valid during the call.
				GC.KeepAlive (overlay);
				GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Cached delegate for the tap notification, which returns nothing to Java.
		/// </summary>
		static Delegate? cb_onTrackedBarcodeTapped_OnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
#pragma warning disable 0169
		static Delegate GetOnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// Built once; the void-returning delegate shape matches n_'s lack of a result.
			if (cb_onTrackedBarcodeTapped_OnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V == null)
				cb_onTrackedBarcodeTapped_OnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_);
			return cb_onTrackedBarcodeTapped_OnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		}

		/// <summary>
		/// Entry from Java for a tap. It wraps the receiver, overlay and barcode, then calls the
		/// managed handler. No value goes back.
		/// </summary>
		static void n_OnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchBasicOverlayListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var overlay = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayProxy> (native_overlay, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			__this.OnTrackedBarcodeTapped (overlay, trackedBarcode);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.batch.ui.overlay']/interface[@name='BarcodeBatchBasicOverlayListener']/method[@name='onTrackedBarcodeTapped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.batch.ui.overlay.BarcodeBatchBasicOverlay'] and parameter[2][@type='com.evsanix.datacapture.barcode.batch.data.TrackedBarcode']]"
		[global::Android.Runtime.Register ("onTrackedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "GetOnTrackedBarcodeTapped_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchBasicOverlayListenerProxyInvoker, BraleNia")]
		public unsafe void OnTrackedBarcodeTapped (global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayProxy? overlay, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? trackedBarcode)
		{
		// The signature ends in V, the JNI code for void, which matches the void dispatch below.
		const string __id = "onTrackedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Void dispatch, because there is no return reference to wrap or free.
				_members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchBasicOverlayListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the overlay and barcode wrappers reachable through the Java call, even if
				// it throws.
				GC.KeepAlive (overlay);
				GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Wraps an existing Java listener object; the transfer value decides whether this wrapper
		/// takes over the handle it is given.
		/// </summary>
		public IBarcodeBatchBasicOverlayListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
