/*
 * Wraps a Java enum of annotation triggers so managed code can read its two constants, look one up
 * by name, or list all of them. Every member goes through the shared _members table, which
 * resolves Java fields and methods from "name.signature" strings. Each result starts as a JNI
 * local reference, and ownership of that reference passes to the managed wrapper that is returned.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.AR.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Extensions.Android;

using AndroidContent = Android.Content;
using AndroidViews = Android.Views;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw binds this type to the existing Java enum class instead of producing a Java
    /// class of its own. The only constructor wraps a handle that already exists, so instances come
    /// from the Java side.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger", DoNotGenerateAcw = true)]
    internal sealed class BarcodeArAnnotationTriggerProxy : Java.Lang.Enum
    {
        [global::Android.Runtime.Register("HIGHLIGHT_TAP")]
        public static BarcodeArAnnotationTriggerProxy HighlightTap
        {
            get
            {
                // Each read looks the static field up again over JNI, and nothing is cached on the
                // managed side.
                JniObjectReference @field = _members.StaticFields.GetObjectValue("HIGHLIGHT_TAP.Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;");
                // TransferLocalRef hands the local reference to GetObject, which takes over
                // releasing it.
                return GetObject<BarcodeArAnnotationTriggerProxy>(@field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register("HIGHLIGHT_TAP_AND_BARCODE_SCAN")]
        public static BarcodeArAnnotationTriggerProxy HighlightTapAndBarcodeScan
        {
            get
            {
                JniObjectReference @field = _members.StaticFields.GetObjectValue("HIGHLIGHT_TAP_AND_BARCODE_SCAN.Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;");
                return GetObject<BarcodeArAnnotationTriggerProxy>(@field.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw class handle, for other code that needs to make JNI calls against this enum class
        /// directly.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        internal BarcodeArAnnotationTriggerProxy(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", "")]
        public static unsafe BarcodeArAnnotationTriggerProxy ValueOf(string value)
        {
            // NewString makes a Java string local reference from value. The finally block deletes
            // it even when valueOf throws, for example on a name that matches no constant, as a
            // Java enum's valueOf does.
            IntPtr nativeValue = JNIEnv.NewString(value);
            try
            {
                // One stack slot holds the single argument, so the call needs no heap allocation.
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(nativeValue);
                JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", args);
                return GetObject<BarcodeArAnnotationTriggerProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        [global::Android.Runtime.Register("values", "()[Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", "")]
        public static unsafe BarcodeArAnnotationTriggerProxy[] Values()
        {
            JniObjectReference result = _members.StaticMethods.InvokeObjectMethod("values.()[Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", null);
            // GetArray converts the returned Java array into a managed array of wrappers and takes
            // the array's local reference. The order is that of the Java array, which for an
            // enum's values() is declaration order.
            return (BarcodeArAnnotationTriggerProxy[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(BarcodeArAnnotationTriggerProxy));
        }

        /// <summary>
        /// Lookup table for this Java class; every field and method access above goes through it.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger", typeof(BarcodeArAnnotationTriggerProxy));
    }
}
