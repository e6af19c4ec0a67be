/*
 * JNI binding half of BarcodeArSessionProxy. It has no public constructor and only wraps session
 * objects that already exist on the Java side, such as those handed to listener callbacks. It
 * exposes three native collections and a reset call. All of them are invoked through abstract,
 * virtually dispatched JNI calls. The collections come back as JavaList and JavaDictionary
 * wrappers over Java objects, so reading their elements crosses JNI again; the managed partial
 * copies them into plain .NET collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
using Java.Interop;
using Java.Lang;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    partial class BarcodeArSessionProxy : global::Evsanix.DataCapture.Barcode.Ar.Capture.Internals.IBarcodeArSession
    {
        /// <summary>
        /// Caches the Java class lookup and the method IDs for BarcodeArSession. The cache is
        /// shared by every session instance.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/capture/BarcodeArSession", typeof (BarcodeArSessionProxy));

        //
        // Java.Lang.Object interop
        //

        internal static new IntPtr class_ref
        {
            get
            {
                // The Java class handle behind this binding.
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get
            {
                // Lets the base Java.Lang.Object resolve calls through this class's member cache.
                return _members;
            }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                // Reports this binding's Java class to the base runtime.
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

        /// <summary>
        /// Used by the runtime when a Java session reference has to be exposed as a managed object.
        /// The transfer argument decides who releases the reference.
        /// </summary>
        internal BarcodeArSessionProxy (IntPtr javaReference, JniHandleOwnership transfer)
            : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Barcodes that began being tracked in this session update, as wrapped by the managed
        /// AddedTrackedBarcodes getter.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> AddedTrackedBarcodesProxy
        {
            [Register ("getAddedTrackedBarcodes", "()Ljava/util/List;", "")]
            get {
                const string __id = "getAddedTrackedBarcodes.()Ljava/util/List;";
                // Abstract invocation dispatches virtually, so whichever Java implementation backs
                // the session object is reached.
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // Wraps the returned java.util.List and takes ownership of the local reference.
                // Each property read creates a new wrapper.
                return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Ids of barcodes no longer tracked, boxed as Java Integer. The managed partial unboxes
        /// them with IntValue.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::Java.Lang.Integer> RemovedTrackedBarcodesProxy
        {
            [Register ("getRemovedTrackedBarcodes", "()Ljava/util/List;", "")]
            get {
                const string __id = "getRemovedTrackedBarcodes.()Ljava/util/List;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // Same wrapping as the added list, with Java Integer elements.
                return global::Android.Runtime.JavaList<global::Java.Lang.Integer>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Every currently tracked barcode, keyed by its Java Integer id.
        /// </summary>
        public unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Integer, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> TrackedBarcodesProxy
        {
            [Register ("getTrackedBarcodes", "()Ljava/util/Map;", "")]
            get {
                const string __id = "getTrackedBarcodes.()Ljava/util/Map;";
                var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // Wraps the returned java.util.Map. Lookups and key enumeration on the wrapper
                // call back into Java.
                return global::Android.Runtime.JavaDictionary<global::Java.Lang.Integer, global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register ("reset", "()V", "")]
        public unsafe void Reset ()
        {
            const string __id = "reset.()V";
            // A no-argument, void JNI call dispatched virtually on the session object.
            _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
        }
    }
}
