/*
 * JNI binding half of BarcodeArProxy. It ties a managed peer to the Java BarcodeAr class and
 * forwards the constructor, the feedback property, the recommended camera settings, listener add
 * and remove, and settings application to Java methods named by their JNI signatures. Each call
 * packs Java object handles into a stack-allocated argument array and invokes nonvirtually through
 * the cached peer members. It keeps the managed arguments alive until the call returns. Returned
 * references are wrapped by GetObject, which takes ownership of the local reference.
 */
using Android.Runtime;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    partial class BarcodeArProxy : global::Evsanix.DataCapture.Barcode.Ar.Capture.Internals.IBarcodeAr
    {
        /// <summary>
        /// Caches the Java class lookup and the method IDs keyed by signature string. It is static,
        /// so every instance shares one lookup.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/capture/BarcodeAr", typeof (BarcodeArProxy));

        //
        // Java.Lang.Object interop
        //

        internal static new IntPtr class_ref
        {
            get
            {
                // The Java class handle behind this binding, taken from the cached peer members.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                // Lets the Java.Lang.Object base resolve calls through this class's member cache
                // rather than its own.
                return _members;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                // Reports this binding's Java class to the base runtime, from the same cache as
                // class_ref.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                // Reports the managed peer type that pairs with that Java class.
                return _members.ManagedPeerType;
            }
        }

        //
        // constructors
        //

        internal BarcodeArProxy (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Maps this constructor to the Java constructor taking a DataCaptureContext and a
        /// BarcodeArSettings.
        /// </summary>
        [Register (".ctor", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;)V", "")]
        public unsafe BarcodeArProxy (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy context, global::Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArSettingsProxy settings)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means the peer is already bound to a Java object, so no second
            // Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            try {
                // Null managed arguments are passed as null Java references.
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
                __args [1] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                // The order must hold. StartCreateInstance creates the Java object, SetHandle
                // binds it and takes over the local reference, then FinishCreateInstance completes
                // construction with the same signature and arguments.
                var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;)V", this.GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;)V", this, __args);
            } finally {
                // Keeps the managed wrappers reachable until the JNI call has finished with their
                // raw handles, so a collection cannot release them mid-call.
                GC.KeepAlive (context);
                GC.KeepAlive (settings);
            }
        }

        public unsafe global::Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android.BarcodeArFeedbackProxy FeedbackProxy
        {
            [Register ("getFeedback", "()Lcom/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback;", "")]
            get {
                const string __id = "getFeedback.()Lcom/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback;";
                // A nonvirtual call to getFeedback. GetObject turns the returned local reference
                // into a managed BarcodeArFeedbackProxy and takes ownership of that reference.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android.BarcodeArFeedbackProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register ("setFeedback", "(Lcom/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback;)V", "")]
            set {
                const string __id = "setFeedback.(Lcom/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback;)V";
                try {
                    var __args = stackalloc JniArgumentValue [1];
                    // A null value is sent as a null Java reference to setFeedback.
                    __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
                } finally {
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Static. Each read invokes the Java factory again and wraps whatever it returns; no
        /// camera settings object is cached here.
        /// </summary>
        public static unsafe global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraSettingsProxy RecommendedCameraSettingsProxy
        {
            [Register ("createRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
            get {
                const string __id = "createRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;";
                // Static methods need no instance, hence the null receiver.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraSettingsProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The listener must derive from Java.Lang.Object, or the cast below throws.
        /// BarcodeArListenerImplementor and BarcodeArListenerRedirector both do.
        /// </summary>
        [Register ("addListener", "(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArListener;)V", "")]
        public unsafe void AddListenerProxy (global::Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.IBarcodeArListenerProxy listener)
        {
            const string __id = "addListener.(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArListener;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (listener);
            }
        }

        /// <summary>
        /// Overload without a completion callback. ApplySettingsAsync uses the two-argument
        /// overload instead.
        /// </summary>
        [Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;)V", "")]
        public unsafe void ApplySettingsProxy (global::Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArSettingsProxy settings)
        {
            const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (settings);
            }
        }

        /// <summary>
        /// whenDone is handed to Java. ApplySettingsAsync passes a Runnable that completes its
        /// task.
        /// </summary>
        [Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;Ljava/lang/Runnable;)V", "")]
        public unsafe void ApplySettingsProxy (global::Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArSettingsProxy settings, global::Java.Lang.IRunnable whenDone)
        {
            const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings;Ljava/lang/Runnable;)V";
            try {
                var __args = stackalloc JniArgumentValue [2];
                __args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
                __args [1] = new JniArgumentValue ((whenDone == null) ? IntPtr.Zero : ((global::Java.Lang.Object) whenDone).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (settings);
                // KeepAlive covers only the duration of this call, not the later run of the
                // callback.
                GC.KeepAlive (whenDone);
            }
        }

        /// <summary>
        /// Must receive the same Java object that was passed to AddListenerProxy. BarcodeArProxy
        /// keeps those objects in its dictionary and shared implementor field.
        /// </summary>
        [Register ("removeListener", "(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArListener;)V", "")]
        public unsafe void RemoveListenerProxy (global::Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.IBarcodeArListenerProxy listener)
        {
            const string __id = "removeListener.(Lcom/evsanix/datacapture/barcode/ar/capture/BarcodeArListener;)V";
            try {
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (listener);
            }
        }
    }
}
