/*
 * Wraps a Java object that implements the native brush-provider interface in both directions.
 * Managed callers use BrushForBarcode, which passes the barcode's JNI handle to the abstract Java
 * method and wraps the returned reference as a BrushProxy. When Java calls into a managed
 * implementation, the delegate built by the handler getter runs n_BrushForBarcode. That method
 * finds the managed peers for the receiver and the barcode, asks for the brush, and returns a
 * fresh local reference to Java. All instances share one static peer-member table, keyed by the
 * Java interface name, which resolves and caches the method ID.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture;
using Evsanix.DataCapture.Barcode.Data.Platform.Android;
using Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionBrushProvider']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionBrushProvider", DoNotGenerateAcw=true)]
	internal class IBarcodeSelectionBrushProviderProxyInvoker : global::Java.Lang.Object, IBarcodeSelectionBrushProviderProxy {
		/// <summary>
		/// Built once per process and shared by every instance. The class path must match the Java
		/// interface exactly, or the type and its method IDs cannot be resolved.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionBrushProvider = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionBrushProvider", typeof (IBarcodeSelectionBrushProviderProxyInvoker));

		/// <summary>
		/// Gives the Java.Lang.Object base the shared table, so instance calls are looked up
		/// against this interface's methods.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionBrushProvider; }
		}

		static nint java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionBrushProvider.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports to the base class the JNI class reference held by the shared table. This
		/// reference is owned by the table, not by this instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		protected override nint ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionBrushProvider.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports this invoker type as the managed peer type recorded in the shared table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionBrushProvider.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base whether to take over
		/// the given reference or leave it to the caller, so a caller that keeps using a local
		/// reference must pass DoNotTransfer.
		/// </summary>
		public IBarcodeSelectionBrushProviderProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Null until the handler getter first runs; after that, every call from Java reuses this
		/// delegate.
		/// </summary>
		static Delegate? cb_brushForBarcode_BrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate once, with JNINativeWrapper adding the runtime's exception handling
		/// around n_BrushForBarcode. The cast picks _JniMarshal_PPL_L: env and this pointers, one
		/// object argument and an object result.
		/// </summary>
		static Delegate GetBrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode_Handler ()
		{
			if (cb_brushForBarcode_BrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ == null)
				cb_brushForBarcode_BrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_BrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode_);
			return cb_brushForBarcode_BrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static IntPtr n_BrushForBarcode_Lcom_evsanix_datacapture_barcode_data_Barcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcode)
		{
			// Java owns both incoming references for the length of the call, so DoNotTransfer
			// stops the wrappers from deleting them. The null-forgiving operator checks nothing: a
			// zero barcode handle reaches the implementation as null.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionBrushProviderProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var barcode = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy> (native_barcode, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle creates a new local reference, which Java takes over on return; a
			// null brush becomes a zero handle, which Java reads as null.
			var __ret = JNIEnv.ToLocalJniHandle (__this.BrushForBarcode (barcode));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionBrushProvider']/method[@name='brushForBarcode' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.data.Barcode']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForBarcode (global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy barcode)
		{
			// JNI method name followed by its descriptor. The peer table caches the method ID
			// under this exact string, so it must match the Java signature character for
			// character.
			const string __id = "brushForBarcode.(Lcom/evsanix/datacapture/barcode/data/Barcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			try {
				// One stack slot for the single Java parameter; the buffer lasts only for this
				// call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null barcode is sent as a zero handle, which Java reads as null.
				__args [0] = new JniArgumentValue ((barcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcode).Handle);
				var __rm = _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionBrushProvider.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef lets the wrapper release the returned local reference, so __rm
				// is never freed here. A null Java result comes back as null even though the
				// return type is not nullable.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps barcode reachable until the JNI call has returned, so a collection cannot
				// finalize it and drop the handle stored in __args while Java is still using it.
				global::System.GC.KeepAlive (barcode);
			}
		}
	}
}
