/*
 * Java peer for the native BarcodeAr feedback class, and the IBarcodeArFeedback implementation
 * used by the public feedback wrapper. A new native instance comes from the ()V constructor, while
 * DefaultFeedbackProxy wraps the object returned by the static defaultFeedback method. Scanned and
 * Tapped wrap the native Feedback objects read through ScannedProxy and TappedProxy and cache
 * those wrappers. Their setters push the new native object to Java first and then replace the
 * cached wrapper.
 */
using Android.Graphics;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using Object = Java.Lang.Object;
using View = Android.Views.View;
using Evsanix.DataCapture.Barcode.Ar.Feedback.Internals;
using Evsanix.DataCapture.Core.Common.Feedback.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback", DoNotGenerateAcw = true)]
    internal sealed class BarcodeArFeedbackProxy : Object, IBarcodeArFeedback
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback", typeof(BarcodeArFeedbackProxy));

        /// <summary>
        /// Back-reference to the public wrapper; BarcodeArFeedback sets it right after
        /// construction.
        /// </summary>
        public BarcodeArFeedback? Owner { get; set; }

        /// <summary>
        /// Cached Scanned wrapper; it stays null until the first get or set.
        /// </summary>
        private Core.Common.Feedback.Feedback scannedFeedback;

        public Core.Common.Feedback.Feedback Scanned
        {
            // The first read wraps whatever native feedback Java currently holds. Later reads
            // return the cached wrapper without asking Java again.
            get => scannedFeedback ??= new Core.Common.Feedback.Feedback(ScannedProxy);
            set
            {
                // The cast requires value.Implementation to be a FeedbackProxy, or it throws. Java
                // is updated before the cache, so if the cast or the call fails the cached wrapper
                // is left unchanged.
                ScannedProxy = (FeedbackProxy)value.Implementation;
                scannedFeedback = value;
            }
        }

        /// <summary>
        /// Cached Tapped wrapper, filled the same way as scannedFeedback.
        /// </summary>
        private Core.Common.Feedback.Feedback tappedFeedback;

        public Core.Common.Feedback.Feedback Tapped
        {
            // As with Scanned, only the first read goes to Java.
            get => tappedFeedback ??= new Core.Common.Feedback.Feedback(TappedProxy);
            set
            {
                // As with Scanned, the native value is set before the cached wrapper is replaced.
                TappedProxy = (FeedbackProxy)value.Implementation;
                tappedFeedback = value;
            }
        }

        /// <summary>
        /// Handle of the Java class, taken from the shared member cache.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java reference; the runtime calls this constructor when GetObject
        /// converts a returned handle into this type.
        /// </summary>
        internal BarcodeArFeedbackProxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "()V", "")]
        public unsafe BarcodeArFeedbackProxy() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A non-zero Handle means a Java instance is already bound to this object, so a second
            // instance is not created.
            if (Handle != IntPtr.Zero)
                return;

            // StartCreateInstance allocates the Java object, SetHandle takes ownership of its
            // local reference, and FinishCreateInstance runs the Java constructor. These three
            // steps must happen in this order.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        public static unsafe BarcodeArFeedbackProxy DefaultFeedbackProxy
        {
            [global::Android.Runtime.Register("defaultFeedback", "()Lcom/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback;", "")]
            get
            {
                const string __id = "defaultFeedback.()Lcom/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback;";
                // Static Java call with no arguments. The local reference it returns is handed
                // over to the wrapper with TransferLocalRef.
                var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
                return Object.GetObject<BarcodeArFeedbackProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
        }

        public unsafe FeedbackProxy ScannedProxy
        {
            [global::Android.Runtime.Register("getScanned", "()Lcom/evsanix/datacapture/core/common/feedback/Feedback;", "")]
            get
            {
                const string __id = "getScanned.()Lcom/evsanix/datacapture/core/common/feedback/Feedback;";
                // Nonvirtual invocation calls getScanned exactly as declared on this Java class.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return Object.GetObject<FeedbackProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [global::Android.Runtime.Register("setScanned", "(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V", "")]
            set
            {
                const string __id = "setScanned.(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is sent as IntPtr.Zero, so Java receives null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Object)value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive until setScanned returns, so its handle stays valid during
                    // the call.
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe FeedbackProxy TappedProxy
        {
            [global::Android.Runtime.Register("getTapped", "()Lcom/evsanix/datacapture/core/common/feedback/Feedback;", "")]
            get
            {
                const string __id = "getTapped.()Lcom/evsanix/datacapture/core/common/feedback/Feedback;";
                // Mirrors ScannedProxy's getter, but calls getTapped instead.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null);
                return Object.GetObject<FeedbackProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            }
            [global::Android.Runtime.Register("setTapped", "(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V", "")]
            set
            {
                const string __id = "setTapped.(Lcom/evsanix/datacapture/core/common/feedback/Feedback;)V";
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is sent as IntPtr.Zero, so Java receives null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((Object)value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod(__id, this, __args);
                }
                finally
                {
                    // Keeps value alive until setTapped returns.
                    GC.KeepAlive(value);
                }
            }
        }
    }
}
