/*
 * Wraps Java objects that implement BarcodePickViewUiListener so that managed code can call their
 * onFinishButtonTapped. It also provides a cached delegate and an n_ entry point that route a Java
 * call to a managed implementation. Outbound calls go through one JNI member table, declared last
 * in the class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw is set because the Java interface already exists, so no Java wrapper class
    /// is generated.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewUiListener", DoNotGenerateAcw = true)]
    internal class IBarcodePickViewUiListenerProxyInvoker : Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewUiListenerProxy
    {
        /// <summary>
        /// Caches the marshalling delegate so that it is created at most once.
        /// </summary>
        static Delegate cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;

        static IntPtr java_class_ref
        {
            get
            {
                return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.ManagedPeerType;
            }
        }

        /// <summary>
        /// Wraps an existing Java handle. The transfer value decides whether the wrapper owns the
        /// reference.
        /// </summary>
        public IBarcodePickViewUiListenerProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        /// <summary>
        /// Creates the delegate over the n_ method on first request and returns the cached one
        /// after that.
        /// </summary>
        static Delegate GetOnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_Handler()
        {
            if (cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V == null)
                cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_);
            return cb_onFinishButtonTapped_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView__V;
        }

        /// <summary>
        /// Resolves the Java listener and view to managed peers without taking ownership of the
        /// incoming references, then calls the managed handler. A null Java view arrives as null.
        /// </summary>
        static void n_OnFinishButtonTapped_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickView_(IntPtr jnienv, IntPtr native__this, IntPtr native_view)
        {
            global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewUiListenerProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.IBarcodePickViewUiListenerProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy>(native_view, JniHandleOwnership.DoNotTransfer);
            __this.OnFinishButtonTapped(view);
        }

        public unsafe void OnFinishButtonTapped(global::Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android.BarcodePickViewProxy view)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null managed view is sent to Java as a null reference.
                __args[0] = new JniArgumentValue((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object)view).Handle);
                // Uses abstract-method invocation because the Java interface method has no body to
                // fall back on. The key string names the method and its JNI signature, taking one
                // view and returning void.
                _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener.InstanceMethods.InvokeAbstractVoidMethod("onFinishButtonTapped.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickView;)V", this, __args);
            }
            finally
            {
                // Keeps the view from being finalized while Java still reads its handle.
                global::System.GC.KeepAlive(view);
            }
        }

        /// <summary>
        /// A static readonly field, so it is initialized before any member of the class uses it,
        /// even though it is declared last.
        /// </summary>
        static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewUiListener = new XAPeerMembers("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewUiListener", typeof(IBarcodePickViewUiListenerProxyInvoker));
    }
}
