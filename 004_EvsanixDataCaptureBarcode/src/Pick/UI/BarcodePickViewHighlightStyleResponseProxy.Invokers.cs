/*
 * Lets C# code use Java objects that implement a highlight-style async callback or a status icon
 * style. When Java calls onData on a callback, the static native entry point turns the receiver
 * and response handles into managed objects and calls OnDataProxy on them. Calling OnDataProxy
 * from C# goes the other way and passes the response handle into Java's onData. Each class keeps
 * peer metadata built once from its Java class name, which gives the runtime the class handle and
 * managed type to pair up.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    [Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncCallback", DoNotGenerateAcw = true)]
    internal class BarcodePickViewHighlightStyleAsyncCallbackProxyInvoker :
      Java.Lang.Object, BarcodePickViewHighlightStyleAsyncCallbackProxy
    {
        /// <summary>
        /// Same class handle as ThresholdClass, both read from the shared peer metadata.
        /// </summary>
        static IntPtr java_class_ref => _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback.JniPeerType.PeerReference.Handle;

        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback;
        protected override IntPtr ThresholdClass => _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback.JniPeerType.PeerReference.Handle;
        protected override global::System.Type ThresholdType => _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object; transfer decides whether this wrapper takes over the
        /// handle.
        /// </summary>
        public BarcodePickViewHighlightStyleAsyncCallbackProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        static Delegate cb_onData_OnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_;

        /// <summary>
        /// Builds the delegate on first request and caches it in the static field, so later lookups
        /// reuse one delegate.
        /// </summary>
        static Delegate GetOnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_Handler() {
            if (cb_onData_OnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_ is null)
            {
                cb_onData_OnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_ =
                  JNINativeWrapper.CreateDelegate(
                    (_JniMarshal_PPL_V)n_OnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_
                  );
            }
            return cb_onData_OnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_;
        }

        /// <summary>
        /// Both handles stay owned by the Java caller (DoNotTransfer), so wrapping them does not
        /// release Java references when the wrappers go away.
        /// </summary>
        static void n_OnDataProxy_Lcom_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleResponse_(IntPtr jnienv, IntPtr native__this, IntPtr native_result)
        {
            var __this = GetObject<BarcodePickViewHighlightStyleAsyncCallbackProxy>(
              jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            var result = GetObject<BarcodePickViewHighlightStyleResponseProxy>(
              native_result, JniHandleOwnership.DoNotTransfer);
            __this.OnDataProxy(result);
        }

        /// <summary>
        /// Built once per type and used by the dispatch call and the threshold properties.
        /// </summary>
        private static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback =
          new XAPeerMembers(
            "com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleAsyncCallback",
            typeof(BarcodePickViewHighlightStyleAsyncCallbackProxyInvoker)
          );

        public unsafe void OnDataProxy(BarcodePickViewHighlightStyleResponseProxy result)
        {
            const string __id = "onData.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null response becomes IntPtr.Zero, which Java receives as null.
                __args[0] = new JniArgumentValue(result is null ? IntPtr.Zero : ((Java.Lang.Object)result).Handle);
                // Resolves onData on the wrapped Java object by the JNI name and signature in
                // __id.
                _members_com_evsanix_datacapture_barcode_pick_ui_BarcodePickViewHighlightStyleAsyncCallback.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            } finally {
                // Keeps the response wrapper alive until Java returns, so its handle stays valid
                // during the call.
                GC.KeepAlive(result);
            }
        }
    }

    /// <summary>
    /// Wraps Java objects of the registered class; it adds no members of its own, only the peer
    /// metadata.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle", DoNotGenerateAcw = true)]
    internal class BarcodePickStatusIconStyleProxyInvoker :
      BarcodePickStatusIconStyleProxy
    {
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;
        private static readonly Java.Interop.JniPeerMembers _members =
          new Android.Runtime.XAPeerMembers(
            "com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle",
            typeof(BarcodePickStatusIconStyleProxyInvoker)
          );
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        public BarcodePickStatusIconStyleProxyInvoker(IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
