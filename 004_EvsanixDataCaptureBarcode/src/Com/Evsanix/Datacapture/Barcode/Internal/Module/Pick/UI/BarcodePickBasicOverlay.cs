/*
 * Wraps a Java overlay class so managed code can create it and call four of its methods through
 * JNI. Every member goes through the shared static _members table, which finds the Java class by
 * its JNI name and resolves constructors and methods from name-and-signature strings. The public
 * constructor builds the Java object from a context, a pick proxy and a view-settings proxy. The
 * other methods pass this instance's handle and the argument handles to nonvirtual Java calls.
 * Each call keeps its managed arguments reachable until the Java side returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.UI {
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/internal/module/pick/ui/BarcodePickBasicOverlay", DoNotGenerateAcw=true)]
	internal sealed class BarcodePickBasicOverlay : global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay.ViewBasedDataCaptureOverlay, global::Evsanix.DataCapture.Core.UI.Overlay.Platform.Android.IDataCaptureOverlayProxy {

		/// <summary>
		/// Returns the JNI handle of the Java class found by _members. The new modifier hides the
		/// base class member of the same name, so this type reports its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands base-class binding code this type's own member table, so calls resolve against
			// this Java class and not the base one.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Pairs with ThresholdType below. Both read from _members, so they always describe the
			// same class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists. The transfer value tells the runtime whether
		/// this wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		internal BarcodePickBasicOverlay (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name here must match the Register attribute on the class, or lookups of
		/// the class, its constructor and its methods fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/internal/module/pick/ui/BarcodePickBasicOverlay", typeof (BarcodePickBasicOverlay));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.pick.ui']/class[@name='BarcodePickBasicOverlay']/constructor[@name='BarcodePickBasicOverlay' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.datacapture.barcode.pick.capture.BarcodePick'] and parameter[3][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickViewSettings']]"
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings;)V", "")]
		public unsafe BarcodePickBasicOverlay (global::Android.Content.Context? p0, global::Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy? p1, global::Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewSettingsProxy? p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is normally zero here. A nonzero handle
			// means a Java peer is already attached, and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A null argument becomes IntPtr.Zero, which Java receives as null.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : p1.Handle);
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : p2.Handle);
				// StartCreateInstance allocates the Java object through the three-argument
				// constructor signature. SetHandle binds it to this wrapper before
				// FinishCreateInstance completes construction.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings;)V", GetType (), __args);
				// TransferLocalRef makes this wrapper the owner of the local reference returned by
				// StartCreateInstance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/pick/capture/BarcodePick;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings;)V", this, __args);
			} finally {
				// Keeps all three arguments alive until the Java constructor has finished, so
				// their handles stay valid during the call.
				GC.KeepAlive (p0);
				GC.KeepAlive (p1);
				GC.KeepAlive (p2);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.pick.ui']/class[@name='BarcodePickBasicOverlay']/method[@name='_cleanupViews' and count(parameter)=0]"
		[global::Android.Runtime.Register ("_cleanupViews", "()V", "")]
		public sealed override unsafe void _cleanupViews ()
		{
			// A nonvirtual call with no arguments, made on this instance's handle.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("_cleanupViews.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.pick.ui']/class[@name='BarcodePickBasicOverlay']/method[@name='_dataCaptureOverlayImpl' and count(parameter)=0]"
		[global::Android.Runtime.Register ("_dataCaptureOverlayImpl", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay;", "")]
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay.NativeDataCaptureOverlay _dataCaptureOverlayImpl ()
		{
			const string __id = "_dataCaptureOverlayImpl.()Lcom/evsanix/datacapture/core/internal/sdk/ui/overlay/NativeDataCaptureOverlay;";
			try {
				// GetObject takes ownership of the returned local reference and gives back the
				// matching managed wrapper, or null when Java returned null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Overlay.NativeDataCaptureOverlay> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.pick.ui']/class[@name='BarcodePickBasicOverlay']/method[@name='_setDataCaptureView' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.ui.DataCaptureView']]"
		[global::Android.Runtime.Register ("_setDataCaptureView", "(Lcom/evsanix/datacapture/core/ui/DataCaptureView;)V", "")]
		public unsafe void _setDataCaptureView (global::Evsanix.DataCapture.Core.UI.Platform.Android.DataCaptureViewProxy? p0)
		{
			const string __id = "_setDataCaptureView.(Lcom/evsanix/datacapture/core/ui/DataCaptureView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view reaches Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.internal.module.pick.ui']/class[@name='BarcodePickBasicOverlay']/method[@name='a' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.pick.ui.BarcodePickViewSettings']]"
		[global::Android.Runtime.Register ("a", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings;)V", "")]
		public unsafe void A (global::Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewSettingsProxy? p0)
		{
			const string __id = "a.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Follows the same pattern as _setDataCaptureView. The single argument is the
				// settings proxy's handle, or zero when the proxy is null.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : p0.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}

	}
}
