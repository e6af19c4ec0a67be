/*
 * Binds two Java singleton classes so that managed code can convert brushes to and from JSON
 * through JNI. Each class keeps a static JniPeerMembers table keyed by its Java class name, and
 * each member looks up its Java field or method in that table by name and signature. FromJson
 * sends a string in and wraps the returned Java object as a BrushProxy; ToJson sends a proxy's
 * handle in and reads back a managed string.
 */
namespace Evsanix.DataCapture.Core.UI.Style.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw marks the Java class as already existing, so no Java wrapper is produced
    /// for it and this type only refers to it.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("com/evsanix/datacapture/core/ui/style/BrushDeserializer", DoNotGenerateAcw = true)]
    public sealed class BrushDeserializer : global::Java.Lang.Object
    {
        [global::Android.Runtime.RegisterAttribute("INSTANCE")]
        public static global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushDeserializer Instance
        {
            get
            {
                // Reads the Java static INSTANCE field on every access and wraps the returned
                // local reference; TransferLocalRef hands ownership of that reference to the
                // wrapping step.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushDeserializer>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/evsanix/datacapture/core/ui/style/BrushDeserializer;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        internal static new nint
            class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// These overrides give the binding runtime this type's own Java class handle and managed
        /// type, both taken from _members.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// This constructor is used when an existing Java reference is wrapped, as GetObject does
        /// for Instance and FromJson; transfer states who is responsible for releasing the handle.
        /// </summary>
        internal BrushDeserializer(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute("fromJson", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
        public static unsafe global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy? FromJson(string json)
        {
            // NewString produces a JNI local reference to a Java string built from json. The
            // finally block deletes it even if the call throws, so repeated calls do not pile up
            // local references.
            nint native_json = global::Android.Runtime.JNIEnv.NewString(json);
            try
            {
                // The single stack-allocated slot matches the one String parameter in the
                // signature and lasts only for this call.
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue(native_json);
                // The key joins the Java method name with its JNI signature, so it must match the
                // Java declaration exactly for the lookup to succeed.
                var __rm = _members.StaticMethods.InvokeObjectMethod("fromJson.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/ui/style/Brush;", __args);
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_json);
            }
        }

        /// <summary>
        /// Created once per type; the class name string must match the Java class for every lookup
        /// above to resolve.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/ui/style/BrushDeserializer", typeof(global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushDeserializer));
    }

    [global::Android.Runtime.RegisterAttribute("com/evsanix/datacapture/core/ui/style/BrushSerializer", DoNotGenerateAcw = true)]
    public sealed class BrushSerializer : global::Java.Lang.Object
    {
        [global::Android.Runtime.RegisterAttribute("INSTANCE")]
        public static global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushSerializer Instance
        {
            get
            {
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushSerializer>(_members.StaticFields.GetObjectValue("INSTANCE.Lcom/evsanix/datacapture/core/ui/style/BrushSerializer;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
        }

        internal static new nint
            class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        internal BrushSerializer(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.RegisterAttribute("toJson", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)Ljava/lang/String;", "")]
        public static unsafe string ToJson(global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy? brush)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // A null brush is passed as IntPtr.Zero, which Java receives as null.
                __args [0] = new global::Java.Interop.JniArgumentValue((brush == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) brush).Handle);
                var __rm = _members.StaticMethods.InvokeObjectMethod("toJson.(Lcom/evsanix/datacapture/core/ui/style/Brush;)Ljava/lang/String;", __args);
                // GetString converts the returned Java string and, through TransferLocalRef,
                // releases its local reference; the ! only tells nullable analysis that no null is
                // expected.
                return global::Android.Runtime.JNIEnv.GetString(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
            }
            finally
            {
                // KeepAlive keeps the managed proxy reachable until the JNI call has returned, so
                // its finalizer cannot release the Java object whose handle was placed in the
                // argument slot.
                global::System.GC.KeepAlive(brush);
            }
        }

        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/ui/style/BrushSerializer", typeof(global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushSerializer));
    }
}
