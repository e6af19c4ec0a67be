/*
 * Wraps a Java object implementing the pick view UI listener, which has a single callback for the
 * finish button. Calls from managed code go through OnFinishButtonTapped to the Java method. Calls
 * from Java arrive at the static n_ method, which converts the handles and dispatches to the
 * managed implementation, and the handler getter caches the delegate that links the two.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;
using Java.Interop;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
	[global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewUiListener", DoNotGenerateAcw = true)]
	internal class IBarcodePickViewUiListenerProxyInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewUiListenerProxy {

		/// <summary>
		/// Shared table for the UI listener interface; every JNI lookup in this class goes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewUiListener", typeof (IBarcodePickViewUiListenerProxyInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener; }
		}

		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the interface type so the base class dispatches through this binding.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.ManagedPeerType; }
		}

		public IBarcodePickViewUiListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		static Delegate cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
#pragma warning disable 0169
		/// <summary>
		/// The first call creates the marshalling delegate; later calls reuse the static copy.
		/// </summary>
		static Delegate GetOnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler ()
		{
			if (cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ == null)
				cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
			return cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_;
		}

		/// <summary>
		/// Neither handle is taken over, so the JNI caller keeps ownership of both references.
		/// </summary>
		static void n_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var view = global::Java.Lang.Object.GetObject<BarcodePickView> (native_view, JniHandleOwnership.DoNotTransfer)!;
			__this.OnFinishButtonTapped (view);
		}
#pragma warning restore 0169

		public unsafe void OnFinishButtonTapped (BarcodePickView? view)
		{
			// Must match the Java method's name and descriptor exactly.
			const string __id = "onFinishButtonTapped.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null view becomes IntPtr.Zero and reaches Java as null.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the view alive until Java returns, because only its handle crossed over.
				global::System.GC.KeepAlive (view);
			}
		}

	}
}
