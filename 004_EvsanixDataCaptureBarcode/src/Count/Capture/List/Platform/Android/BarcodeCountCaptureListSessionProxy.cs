/*
 * Wraps a Java barcode-count capture-list session object so managed code can read its barcode
 * lists and JSON form. Each *Proxy property makes a fresh JNI call to the matching Java getter and
 * wraps the returned java.util.List in a JavaList of proxy objects. The public list properties
 * then map each proxy element into a new managed wrapper, keeping order and count. No list is
 * cached, so every read crosses into Java and allocates new wrappers. Callers that loop over a
 * list should read it once into a local.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android
{
    [Register("com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListSession", DoNotGenerateAcw = true)]
    internal sealed unsafe class BarcodeCountCaptureListSessionProxy
        : Java.Lang.Object, IBarcodeCountCaptureListSession, IOwnedBy<BarcodeCountCaptureListSession>
    {
        /// <summary>
        /// Set by the managed session that owns this proxy, through IOwnedBy, so that code holding
        /// only the proxy can reach its owner.
        /// </summary>
        public BarcodeCountCaptureListSession Owner { get; set; }

        /// <summary>
        /// Copies the Java list into a new managed List, wrapping each element in a TrackedBarcode
        /// built from its proxy. An empty Java list gives an empty List. Two reads give two
        /// separate lists, not the same instance.
        /// </summary>
        public IList<Batch.Data.TrackedBarcode> CorrectBarcodes =>
            new List<Batch.Data.TrackedBarcode>(CorrectBarcodesProxy.Select(proxy => new Batch.Data.TrackedBarcode(proxy)));
        public IList<Batch.Data.TrackedBarcode> WrongBarcodes =>
            new List<Batch.Data.TrackedBarcode>(WrongBarcodesProxy.Select(proxy => new Batch.Data.TrackedBarcode(proxy)));
        public IList<TargetBarcode> MissingBarcodes =>
            new List<TargetBarcode>(MissingBarcodesProxy.Select(proxy => new TargetBarcode(proxy)));
        public IList<Data.Barcode> AdditionalBarcodes =>
            new List<Data.Barcode>(AdditionalBarcodesProxy.Select(proxy => new Data.Barcode(proxy)));

        /// <summary>
        /// Explicit interface members, so AcceptedBarcodes and RejectedBarcodes are reachable only
        /// through an IBarcodeCountCaptureListSession reference and not through the proxy type
        /// itself.
        /// </summary>
        IList<Batch.Data.TrackedBarcode> IBarcodeCountCaptureListSession.AcceptedBarcodes =>
            new List<Batch.Data.TrackedBarcode>(AcceptedBarcodesProxy.Select(proxy => new Batch.Data.TrackedBarcode(proxy)));

        IList<Batch.Data.TrackedBarcode> IBarcodeCountCaptureListSession.RejectedBarcodes =>
            new List<Batch.Data.TrackedBarcode>(RejectedBarcodesProxy.Select(proxy => new Batch.Data.TrackedBarcode(proxy)));

        /// <summary>
        /// The JNI class handle for the Java session class, read from the shared peer-member table.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal
        BarcodeCountCaptureListSessionProxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Peer-member table keyed on the Java class name. Every method call below looks up its JNI
        /// method by a "name.signature" string on this table, so a name or signature must match the
        /// Java class exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListSession", typeof(BarcodeCountCaptureListSessionProxy));

        public IList<Batch.Data.Platform.Android.TrackedBarcodeProxy> AcceptedBarcodesProxy
        {
            // Calls the Java getter virtually and hands the returned local reference to JavaList
            // with TransferLocalRef. The wrapper then owns the reference and releases it, so the
            // caller must not delete it.
            [Register("getAcceptedBarcodes", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getAcceptedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public IList<Data.Platform.Android.BarcodeProxy> AdditionalBarcodesProxy
        {
            [Register("getAdditionalBarcodes", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getAdditionalBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public IList<Batch.Data.Platform.Android.TrackedBarcodeProxy> CorrectBarcodesProxy
        {
            [Register("getCorrectBarcodes", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getCorrectBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public IList<TargetBarcodeProxy> MissingBarcodesProxy
        {
            [Register("getMissingBarcodes", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<TargetBarcodeProxy>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getMissingBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public IList<Batch.Data.Platform.Android.TrackedBarcodeProxy> RejectedBarcodesProxy
        {
            [Register("getRejectedBarcodes", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getRejectedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public IList<Batch.Data.Platform.Android.TrackedBarcodeProxy> WrongBarcodesProxy
        {
            [Register("getWrongBarcodes", "()Ljava/util/List;", "")]
            get => global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getWrongBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("toJson", "()Ljava/lang/String;", "")]
        public string ToJson()
        {
            // JNIEnv.GetString copies the Java string into a managed string. With TransferLocalRef
            // it also releases the local reference that the call returned.
            return JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
