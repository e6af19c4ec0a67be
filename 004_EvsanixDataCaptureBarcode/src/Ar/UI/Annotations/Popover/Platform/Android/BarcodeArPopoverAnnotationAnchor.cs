/*
 * Wraps the Java enum of popover anchor positions, exposing its four constants Bottom, Left, Right
 * and Top as static properties. Each property reads the matching Java static field through JNI via
 * the shared _members table and wraps the returned handle as a managed peer. ValueOf turns a name
 * into a constant by calling Java's valueOf, and Values returns all constants through Java's
 * values(). No managed cache is kept, so every access makes a fresh JNI call.
 */
namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor", DoNotGenerateAcw=true)]
    internal sealed class BarcodeArPopoverAnnotationAnchor : global::Java.Lang.Enum
    {
        [global::Android.Runtime.Register ("BOTTOM")]
        public static Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor? Bottom {
            get {
                // TransferLocalRef hands the local JNI reference to the returned wrapper, so the
                // getter needs no explicit DeleteLocalRef.
                return global::Java.Lang.Object.GetObject<Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor> (_members.StaticFields.GetObjectValue ("BOTTOM.Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("LEFT")]
        public static Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor? Left {
            get {
                return global::Java.Lang.Object.GetObject<Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor> (_members.StaticFields.GetObjectValue ("LEFT.Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("RIGHT")]
        public static Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor? Right {
            get {
                return global::Java.Lang.Object.GetObject<Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor> (_members.StaticFields.GetObjectValue ("RIGHT.Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        [global::Android.Runtime.Register ("TOP")]
        public static Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor? Top {
            get {
                return global::Java.Lang.Object.GetObject<Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor> (_members.StaticFields.GetObjectValue ("TOP.Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Raw JNI class handle of the Java enum, taken from the peer type registered in _members.
        /// </summary>
        internal static nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used when wrapping an existing Java reference; transfer says whether the wrapper takes
        /// over, copies or leaves that handle.
        /// </summary>
        internal BarcodeArPopoverAnnotationAnchor (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Binds the Java class name to this managed type, and every static field and method lookup
        /// above goes through it.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor", typeof (BarcodeArPopoverAnnotationAnchor));

        [global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;", "")]
        public static unsafe Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor ValueOf (string? value)
        {
            // The managed string is copied into a new Java string held by a local reference, which
            // must be released.
            global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
            try {
                // One-slot argument buffer on the stack, holding the string handle for the static
                // call.
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (native_value);
                var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;", __args);
                return global::Java.Lang.Object.GetObject<Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            } finally {
                // Runs even if valueOf throws, so the local reference to the Java string is never
                // leaked.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
            }
        }

        [global::Android.Runtime.Register ("values", "()[Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;", "")]
        public static unsafe Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor[] Values ()
        {
            // Calls the static values() method, and GetArray converts the returned Java array into
            // a managed array of wrappers, taking over the local reference.
            return (Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor[]) global::Android.Runtime.JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;", null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor))!;
        }
    }
}
