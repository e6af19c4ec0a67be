/*
 * Lets the Android runtime and managed code exchange three button-tap callbacks (exit, list,
 * single scan) through one bound Java listener interface. Each callback has three pieces that work
 * in a fixed order. First, a cached delegate is built on demand by a handler getter that the
 * runtime finds through the Register attribute. Second, a static native entry point turns the raw
 * JNI references into managed wrappers and dispatches through the interface. Third, a default
 * method sends the call back into Java as a virtual call on the listener's Java object. The nested
 * DefaultImpls class wraps static Java methods that take the listener and the view as explicit
 * arguments.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
    /// <summary>
    /// Used by Android for callbacks. Should not be referenced manually.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener", "", "Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxyInvoker")]
    internal interface IBarcodeCountViewUiListenerProxy : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

        /// <summary>
        /// Holds the JNI class and method lookups for the listener type, shared by all three
        /// default methods below; the final true marks the Java type as an interface, so method ids
        /// are resolved against an interface rather than a class.
        /// </summary>
        private static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener", typeof (IBarcodeCountViewUiListenerProxy), true);

        /// <summary>
        /// Stays null until the runtime first asks for the exit handler, then keeps the same
        /// delegate in a static field so native code never holds a pointer to a collected delegate.
        /// </summary>
        private static Delegate? cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;

        /// <summary>
        /// Named in the RegisterAttribute on OnExitButtonTapped; the runtime calls it when wiring
        /// the Java method to managed code, and every call after the first returns the cached
        /// delegate.
        /// </summary>
        private static Delegate GetOnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
        {
            if (cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
                cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_));
            return cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
        }

        /// <summary>
        /// Java enters here when onExitButtonTapped runs on a managed implementation: jnienv is the
        /// JNI environment, native__this the listener reference and native_view the view reference.
        /// </summary>
        private static void n_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
        {
            // DoNotTransfer leaves the incoming local references owned by the JNI caller, so the
            // wrappers do not delete them; the null-forgiving operator asserts that the listener
            // always resolves.
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // A zero native_view resolves to a null wrapper, which matches the nullable parameter
            // of OnExitButtonTapped.
            var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy> (native_view, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Interface dispatch reaches the implementing type's method, or the default body below
            // if that type does not provide one.
            __this.OnExitButtonTapped (view);
        }

        /// <summary>
        /// Ties the Java name and JNI signature (one BarcodeCountView argument, void return) to the
        /// handler getter above, which the runtime looks up by the name and type given after the
        /// colon.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onExitButtonTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "GetOnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy, BraleNia")]
        public unsafe void OnExitButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy? view)
        {
            // Name and signature together form the key that _members uses to find and cache the
            // Java method id.
            const string __id = "onExitButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
            try {
                // One stack slot holds the single argument, so the call allocates nothing on the
                // heap and the buffer is released when the method returns.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null view is passed as a zero handle, which Java receives as null.
                __args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                // The call is virtual on this object's Java peer, so whichever Java class backs
                // the listener supplies the body that runs.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Once Handle has been read, nothing else references view, so without this the
                // wrapper could be collected and its reference released while Java is still using
                // the handle.
                global::System.GC.KeepAlive (view);
            }
        }

        /// <summary>
        /// Cached delegate for the list-button callback, filled on first request and reused after
        /// that.
        /// </summary>
        private static Delegate? cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;

        /// <summary>
        /// The RegisterAttribute on OnListButtonTapped names this getter; it follows the same lazy
        /// pattern as the exit handler.
        /// </summary>
        private static Delegate GetOnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
        {
            if (cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
                cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_));
            return cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
        }

        /// <summary>
        /// Native entry for onListButtonTapped; its arguments mean the same as in the exit
        /// callback.
        /// </summary>
        private static void n_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            // May yield null for a zero reference, which is passed on unchanged.
            var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy> (native_view, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Passes control to the managed implementation, or to the default body that calls back
            // into Java.
            __this.OnListButtonTapped (view);
        }

        /// <summary>
        /// Same JNI signature as the exit callback: a single view argument and a void return.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onListButtonTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "GetOnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy, BraleNia")]
        public unsafe void OnListButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy? view)
        {
            // This lookup key must match the name and signature in the attribute above, or the
            // method id lookup fails.
            const string __id = "onListButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                // Dispatched virtually on the Java peer of this listener.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the view wrapper reachable until the Java call has returned.
                global::System.GC.KeepAlive (view);
            }
        }

        /// <summary>
        /// Cached delegate for the single-scan callback, created at most once per cached value.
        /// </summary>
        private static Delegate? cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;

        /// <summary>
        /// Handler getter referenced by name from the RegisterAttribute on
        /// OnSingleScanButtonTapped.
        /// </summary>
        private static Delegate GetOnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
        {
            if (cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
                cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_));
            return cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
        }

        /// <summary>
        /// Native entry for onSingleScanButtonTapped, following the same conversion steps as the
        /// other two callbacks.
        /// </summary>
        private static void n_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
            var view = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy> (native_view, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
            // Hands the converted view to the managed listener.
            __this.OnSingleScanButtonTapped (view);
        }

        /// <summary>
        /// Connects the Java method onSingleScanButtonTapped to the handler getter above.
        /// </summary>
        [global::Android.Runtime.RegisterAttribute("onSingleScanButtonTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "GetOnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy, BraleNia")]
        public unsafe void OnSingleScanButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy? view)
        {
            // Key used by _members to resolve and cache the Java method id.
            const string __id = "onSingleScanButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
            try {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                // Runs the Java implementation through a virtual call, passing the one prepared
                // argument.
                _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
            } finally {
                // Keeps the view's handle valid for the whole duration of the JNI call.
                global::System.GC.KeepAlive (view);
            }
        }

        /// <summary>
        /// Wraps the existing Java class BarcodeCountViewUiListener$DefaultImpls;
        /// DoNotGenerateAcw=true stops an Android callable wrapper from being made for this managed
        /// type, so it can only refer to that Java class.
        /// </summary>
        [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener$DefaultImpls", DoNotGenerateAcw=true)]
        internal sealed class DefaultImpls : global::Java.Lang.Object {
            /// <summary>
            /// Hides the base member and returns the class handle of the nested Java type, taken
            /// from this class's own _members and not from the interface's.
            /// </summary>
            internal static new IntPtr class_ref {
                get {
                    // This _members is the nested class's field, which shadows the interface-level
                    // one of the same name.
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>Gets information on type-specific methods and fields.</summary>
            static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener$DefaultImpls", typeof (IBarcodeCountViewUiListenerProxy.DefaultImpls));
    
            /// <summary>
            /// Directs the base Java.Lang.Object lookups to the DefaultImpls class rather than to
            /// the listener interface.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }
            
            /// <summary>
            /// Reports the Java class this binding represents; the base type compares it with the
            /// actual object's class.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }
            
            /// <summary>
            /// The managed type matching ThresholdClass, taken from the same peer members.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Only wraps an existing Java reference; transfer decides whether this wrapper takes
            /// ownership of javaReference.
            /// </summary>
            internal DefaultImpls (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
            {
            }

            
            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.ui.view']/interface[@name='BarcodeCountViewUiListener']/method[@name='onExitButtonTapped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountViewUiListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountView']]"
            [global::Android.Runtime.Register ("onExitButtonTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "")]
            [Obsolete("deprecated")]
            public static unsafe void OnExitButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy? _this, global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy? view)
            {
                // Marked Obsolete, so every caller gets a compiler warning; the signature puts the
                // listener first and the view second, because the Java method is static.
                const string __id = "onExitButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
                try {
                    // Two stack slots: slot 0 holds the listener and slot 1 the view, in the order
                    // of the JNI signature.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                    // A null listener is sent as a zero handle, so the Java method receives null.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
                    __args [1] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                    // A static call with no receiver; it is resolved against the DefaultImpls
                    // class through this class's _members.
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    // Both wrappers must stay reachable until Java returns, because only their raw
                    // handles were passed.
                    global::System.GC.KeepAlive (_this);
                    global::System.GC.KeepAlive (view);
                }
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.ui.view']/interface[@name='BarcodeCountViewUiListener']/method[@name='onListButtonTapped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountViewUiListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountView']]"
            [global::Android.Runtime.Register ("onListButtonTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "")]
            [Obsolete("deprecated")]
            public static unsafe void OnListButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy? _this, global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy? view)
            {
                // Key for the static two-argument onListButtonTapped on the DefaultImpls class.
                const string __id = "onListButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
                try {
                    // Same two-slot layout as the exit variant: listener, then view.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                    __args [0] = new global::Java.Interop.JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
                    __args [1] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                    // Static invocation; no instance of DefaultImpls is needed.
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    // Keeps the listener and the view alive across the call.
                    global::System.GC.KeepAlive (_this);
                    global::System.GC.KeepAlive (view);
                }
            }


            // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.ui.view']/interface[@name='BarcodeCountViewUiListener']/method[@name='onSingleScanButtonTapped' and count(parameter)=2 and parameter[1][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountViewUiListener'] and parameter[2][@type='com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountView']]"
            [global::Android.Runtime.Register ("onSingleScanButtonTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "")]
            [Obsolete("deprecated")]
            public static unsafe void OnSingleScanButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewUiListenerProxy? _this, global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountViewProxy? view)
            {
                // Key for the static two-argument onSingleScanButtonTapped.
                const string __id = "onSingleScanButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
                try {
                    // Arguments follow the signature's order: listener first, view second.
                    global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                    __args [0] = new global::Java.Interop.JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
                    __args [1] = new global::Java.Interop.JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
                    // Calls the static Java method on DefaultImpls with the prepared argument
                    // buffer.
                    _members.StaticMethods.InvokeVoidMethod (__id, __args);
                } finally {
                    // Prevents either wrapper from being collected, and its reference released,
                    // before the static call returns.
                    global::System.GC.KeepAlive (_this);
                    global::System.GC.KeepAlive (view);
                }
            }
        }
        
    }
}
