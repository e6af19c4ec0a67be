/*
 * Connects the Java listener interface named in the Register attribute to managed code in both
 * directions, for three calls that take an overlay and a tracked barcode and return an anchor, an
 * offset point (also given a view) or a view. A managed call on an instance goes to the wrapped
 * Java object: each argument becomes a JNI handle in a stack buffer, the call is looked up in the
 * shared static member table by a name-and-signature key, and the returned reference is wrapped as
 * a managed object. In the other direction, Java reaches each static n_ method through a delegate
 * that is built once and cached. That method wraps the raw references, calls the managed interface
 * method and returns the result as a local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
using Evsanix.DataCapture.Core.Common.Geometry.Platform.Android;


namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android {
	/// <summary>
	/// Binds this type to an existing Java interface by its JNI name; DoNotGenerateAcw tells the
	/// build not to emit a Java wrapper class for it, since the Java type already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlayListener", DoNotGenerateAcw=true)]
	internal class IBarcodeBatchAdvancedOverlayListenerProxyInvoker : global::Java.Lang.Object, IBarcodeBatchAdvancedOverlayListenerProxy {

		/// <summary>
		/// Shared per-type table of the Java class and its method IDs. Every forwarding call, and
		/// the three overrides below, read from this one static instance, so method lookups are
		/// cached across all instances of the invoker.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlayListener", typeof (IBarcodeBatchAdvancedOverlayListenerProxyInvoker));

		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base object this type's member table, so inherited JNI helpers resolve against
		/// the listener interface and not against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener; }
		}

		/// <summary>
		/// Java class reference the base object uses when deciding how to dispatch calls for this
		/// peer, taken from the same member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with the class above, again read from the shared member table so the
		/// two always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.batch.ui.overlay']/interface[@name='BarcodeBatchAdvancedOverlayListener']/method[@name='anchorForTrackedBarcode' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.batch.ui.overlay.BarcodeBatchAdvancedOverlay'] and parameter[2][@type='com.evsanix.datacapture.barcode.batch.data.TrackedBarcode']]"
		[global::Android.Runtime.Register ("anchorForTrackedBarcode", "(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "GetAnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchAdvancedOverlayListenerProxyInvoker, BraleNia")]
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor AnchorForTrackedBarcode (global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy? overlay, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? trackedBarcode)
		{
		// Lookup key made of the Java method name, a dot, then its JNI signature. The member table
		// resolves and caches the method ID under this key, so it must match the Java declaration
		// exactly.
		const string __id = "anchorForTrackedBarcode.(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/common/geometry/Anchor;";
			try {
				// Two-slot argument buffer on the stack, one slot per Java parameter in order.
				// This is why the method is unsafe, and it avoids a heap allocation on each call.
				var __args = stackalloc JniArgumentValue [2];
				// A null managed argument is sent as a zero handle, which Java receives as null;
				// otherwise the wrapper's existing handle is passed without making a new
				// reference.
				__args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Dispatches as an abstract interface method on the Java object behind this
				// wrapper. A Java exception raised here surfaces as a managed exception after the
				// finally block runs.
				var __rm = _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef lets the new wrapper take over the returned local reference, so
				// it is not leaked. A zero handle from Java yields null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers reachable until the Java call has returned,
				// including on exceptions. Without this, the collector could finalize a wrapper
				// and release its handle while Java is still using it.
				GC.KeepAlive (overlay);
				GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed anchor call. It starts null and is filled on the
		/// first request from the handler method below.
		/// </summary>
		static Delegate? cb_anchorForTrackedBarcode_AnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_common_geometry_Anchor_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute's connector string, so the runtime calls it when wiring
		/// the native method. It creates the delegate only once and returns the same instance
		/// afterwards.
		/// </summary>
		static Delegate GetAnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			if (cb_anchorForTrackedBarcode_AnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_common_geometry_Anchor_ == null)
				cb_anchorForTrackedBarcode_AnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_common_geometry_Anchor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_AnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_);
			return cb_anchorForTrackedBarcode_AnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_common_geometry_Anchor_;
		}

		/// <summary>
		/// Entry point from Java. It turns the raw environment, receiver and argument references
		/// into managed objects, calls the interface method on the managed peer, and returns its
		/// result as a JNI reference.
		/// </summary>
		static IntPtr n_AnchorForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay, IntPtr native_trackedBarcode)
		{
			// DoNotTransfer leaves ownership of the incoming references with Java, so the wrappers
			// do not free them. The ! assumes the receiver always has a managed peer.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchAdvancedOverlayListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var overlay = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy> (native_overlay, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Turns the managed result into a fresh local reference for Java to own; the Java
			// caller receives whatever anchor the managed implementation returned.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.AnchorForTrackedBarcode (overlay, trackedBarcode));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the offset call, filled on first use like the anchor cache.
		/// </summary>
		static Delegate? cb_offsetForTrackedBarcode_OffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View__Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the offset call. It lazily builds its delegate with a three-reference
		/// shape because this call also receives a view.
		/// </summary>
		static Delegate GetOffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View_Handler ()
		{
			if (cb_offsetForTrackedBarcode_OffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View__Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ == null)
				cb_offsetForTrackedBarcode_OffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View__Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_L) n_OffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View_);
			return cb_offsetForTrackedBarcode_OffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View__Lcom_evsanix_datacapture_core_common_geometry_PointWithUnit_;
		}

		/// <summary>
		/// Java-to-managed path for the offset call. The overlay, barcode and view references are
		/// wrapped without taking ownership, then the point from the managed implementation is sent
		/// back.
		/// </summary>
		static IntPtr n_OffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay, IntPtr native_trackedBarcode, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchAdvancedOverlayListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var overlay = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy> (native_overlay, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// The view is wrapped as a plain Android view, so any Java view subclass maps here.
			var view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.OffsetForTrackedBarcode (overlay, trackedBarcode, view));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.batch.ui.overlay']/interface[@name='BarcodeBatchAdvancedOverlayListener']/method[@name='offsetForTrackedBarcode' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.batch.ui.overlay.BarcodeBatchAdvancedOverlay'] and parameter[2][@type='com.evsanix.datacapture.barcode.batch.data.TrackedBarcode'] and parameter[3][@type='android.view.View']]"
		[global::Android.Runtime.Register ("offsetForTrackedBarcode", "(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;Landroid/view/View;)Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;", "GetOffsetForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Landroid_view_View_Handler:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchAdvancedOverlayListenerProxyInvoker, BraleNia")]
		public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit OffsetForTrackedBarcode (global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy? overlay, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? trackedBarcode, global::Android.Views.View? view)
		{
		// Key for the three-argument offset method. Its signature ends with the point return type,
		// so the lookup would fail if that return type changed in Java.
		const string __id = "offsetForTrackedBarcode.(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;Landroid/view/View;)Lcom/evsanix/datacapture/core/common/geometry/PointWithUnit;";
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Third slot carries the view; a null view is passed to Java as null like the
				// other arguments.
				__args [2] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				var __rm = _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// Wraps the returned point, taking over its local reference.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (overlay);
				GC.KeepAlive (trackedBarcode);
				// The view must also stay reachable until the call ends, because its handle was
				// placed in the buffer.
				GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Cached delegate for the view call, null until its handler first runs.
		/// </summary>
		static Delegate? cb_viewForTrackedBarcode_ViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Connector for the view call, using the same two-reference delegate shape as the anchor
		/// call.
		/// </summary>
		static Delegate GetViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			if (cb_viewForTrackedBarcode_ViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Landroid_view_View_ == null)
				cb_viewForTrackedBarcode_ViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_ViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_);
			return cb_viewForTrackedBarcode_ViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Landroid_view_View_;
		}

		/// <summary>
		/// Java-to-managed path for the view call. It mirrors the anchor path, but the value
		/// returned is the view the managed implementation provides.
		/// </summary>
		static IntPtr n_ViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_overlay, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchAdvancedOverlayListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var overlay = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy> (native_overlay, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// A managed null result goes back to Java as a null reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.ViewForTrackedBarcode (overlay, trackedBarcode));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.batch.ui.overlay']/interface[@name='BarcodeBatchAdvancedOverlayListener']/method[@name='viewForTrackedBarcode' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.batch.ui.overlay.BarcodeBatchAdvancedOverlay'] and parameter[2][@type='com.evsanix.datacapture.barcode.batch.data.TrackedBarcode']]"
		[global::Android.Runtime.Register ("viewForTrackedBarcode", "(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Landroid/view/View;", "GetViewForTrackedBarcode_Lcom_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlay_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchAdvancedOverlayListenerProxyInvoker, BraleNia")]
		public unsafe global::Android.Views.View ViewForTrackedBarcode (global::Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy? overlay, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy? trackedBarcode)
		{
		// Key for the view method; only the return type in its signature differs from the anchor
		// key.
		const string __id = "viewForTrackedBarcode.(Lcom/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Landroid/view/View;";
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((overlay == null) ? IntPtr.Zero : ((global::Java.Lang.Object) overlay).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				var __rm = _members_com_evsanix_datacapture_barcode_batch_ui_overlay_BarcodeBatchAdvancedOverlayListener.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// If Java returns null, this still returns null at run time; the ! only changes
				// what the compiler assumes about nullability.
				return global::Java.Lang.Object.GetObject<global::Android.Views.View>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				GC.KeepAlive (overlay);
				GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Wraps an existing Java object that implements the interface. The transfer value decides
		/// whether this wrapper takes over the given handle.
		/// </summary>
		public IBarcodeBatchAdvancedOverlayListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}
}
