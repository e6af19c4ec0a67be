/*
 * Wraps a Java target-barcode object, which carries a data string and an integer quantity, and
 * creates new ones through the Java class's static create method. Each property read is a separate
 * JNI call to the matching Java getter, and the values are not cached on the managed side.
 * CreateProxy converts the managed string into a temporary Java string and calls the factory. It
 * wraps the returned object, taking ownership of its reference, and always frees the temporary
 * string.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Count.Capture.List.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android
{
    [Register("com/evsanix/datacapture/barcode/count/capture/list/TargetBarcode", DoNotGenerateAcw = true)]
    internal sealed unsafe class TargetBarcodeProxy
        : Java.Lang.Object, ITargetBarcode, IOwnedBy<global::Evsanix.DataCapture.Barcode.Count.Capture.List.TargetBarcode>
    {
        /// <summary>
        /// Set by the managed TargetBarcode that owns this proxy, so the proxy can lead back to it.
        /// </summary>
        public global::Evsanix.DataCapture.Barcode.Count.Capture.List.TargetBarcode Owner { get; set; }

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
        TargetBarcodeProxy(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/count/capture/list/TargetBarcode", typeof(TargetBarcodeProxy));

        public string Data
        {
            // Calls getData and copies the Java string into a managed string. The returned local
            // reference is released as part of the conversion.
            [Register("getData", "()Ljava/lang/String;", "")]
            get => JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod(

            "getData.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public int Quantity
        {
            [Register("getQuantity", "()I", "")]
            get => _members.InstanceMethods.InvokeAbstractInt32Method("getQuantity.()I", this, null);
        }

        [Register("create", "(Ljava/lang/String;I)Lcom/evsanix/datacapture/barcode/count/capture/list/TargetBarcode;", "")]
        public static unsafe global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.TargetBarcodeProxy CreateProxy(string data, int quantity)
        {
            // Creates a JNI local reference for the data string. The finally block below releases
            // it.
            IntPtr native_data = JNIEnv.NewString(data);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_data);
                __args[1] = new JniArgumentValue(quantity);
                var __rm = _members.StaticMethods.InvokeObjectMethod("create.(Ljava/lang/String;I)Lcom/evsanix/datacapture/barcode/count/capture/list/TargetBarcode;", __args);
                // Wraps the returned object with TransferLocalRef, so the new proxy owns that
                // local reference.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.TargetBarcodeProxy>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Deletes the temporary Java string whether the call succeeds or throws. The
                // returned object has already been wrapped at this point and does not depend on
                // this local reference.
                JNIEnv.DeleteLocalRef(native_data);
            }
        }
    }
}
