/*
 * Acts as the Java peer behind the public popover button, implementing its internal interface by
 * calling the Java object's getters and setters through JNI. CreateProxy unwraps the managed icon
 * to its platform proxy and runs the Java constructor with it and the text. It then stores the
 * managed icon in Icon, so Icon returns the caller's own object while IconProxy asks Java.
 * TextColor converts between Android.Graphics.Color and the packed int that TextColorProxy sends
 * over JNI. Every JNI call goes through the _members table.
 */
namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationButton", DoNotGenerateAcw=true)]
    internal sealed class BarcodeArPopoverAnnotationButtonProxy : global::Java.Lang.Object, Internals.IBarcodeArPopoverAnnotationButton
    {
        /// <summary>
        /// Back-reference to the public button, set by the public constructor after it resolves
        /// this proxy.
        /// </summary>
        public Popover.BarcodeArPopoverAnnotationButton? Owner { get; set; }

        /// <summary>
        /// Converts between Color and a packed ARGB int. For example, opaque red 0xFFFF0000 travels
        /// to Java as the signed int -65536, and new Color(-65536) restores it.
        /// </summary>
        public global::Android.Graphics.Color TextColor
        {
            get => new(TextColorProxy);
            set => TextColorProxy = value.ToArgb();
        }

        public static BarcodeArPopoverAnnotationButtonProxy CreateProxy(Core.UI.Icon.EvsanixIcon? icon, string text)
        {
            // A null icon gives a null proxy here, which the JNI constructor passes to Java as a
            // null reference.
            var instance = new BarcodeArPopoverAnnotationButtonProxy((Core.UI.Icon.Platform.Android.EvsanixIconProxy?)icon?.Implementation, text)
            {
                Icon = icon
            };
            return instance;
        }

        /// <summary>
        /// Holds the managed icon given at creation; it cannot change afterwards and is not read
        /// back from Java.
        /// </summary>
        public Core.UI.Icon.EvsanixIcon? Icon { get; private init; }

        #region Registration

        /// <summary>
        /// Raw JNI class handle of the Java button class, from the peer type in _members.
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
        /// Used when wrapping an existing Java button reference, with transfer giving the handle
        /// ownership.
        /// </summary>
        internal BarcodeArPopoverAnnotationButtonProxy (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }

        /// <summary>
        /// Ties the Java class name to this managed type for all instance method lookups.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationButton", typeof (BarcodeArPopoverAnnotationButtonProxy));

        [global::Android.Runtime.Register (".ctor", "(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Ljava/lang/String;)V", "")]
        public unsafe BarcodeArPopoverAnnotationButtonProxy (global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? icon, string? text) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
        {
            // If a handle is already attached, no second Java object is created.
            if (Handle != global::System.IntPtr.Zero) {
                return;
            }

            // Copies the text into a Java string held by a local reference, which is released in
            // the finally block.
            global::System.IntPtr native_text = global::Android.Runtime.JNIEnv.NewString (text);
            try {
                const string __id = "(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Ljava/lang/String;)V";
                var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
                // A null icon is passed as IntPtr.Zero, and any other icon as its Java handle.
                __args [0] = new global::Java.Interop.JniArgumentValue ((icon == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
                __args [1] = new global::Java.Interop.JniArgumentValue (native_text);
                // The Java instance is created first, then SetHandle binds it to this wrapper,
                // taking over the local reference, before FinishCreateInstance completes
                // construction with the same constructor signature and arguments.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
                SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Runs even if construction throws, so the temporary Java string is always freed.
                global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
                // Keeps the icon wrapper alive until the native call has finished with its handle.
                global::System.GC.KeepAlive (icon);
            }
        }

        public unsafe bool Enabled {
            [global::Android.Runtime.Register ("getEnabled", "()Z", "")]
            get {
                // Calls the Java getter nonvirtually on this object with no arguments.
                bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getEnabled.()Z", this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setEnabled", "(Z)V", "")]
            set {
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                // The bool is packed into the single JNI argument slot for setEnabled.
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setEnabled.(Z)V", this, __args);
            }
        }

        public unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? IconProxy {
            [global::Android.Runtime.Register ("getIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
            get {
                // Asks the Java object for its icon and wraps the handle; this can differ in
                // identity from the managed Icon stored at creation.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string? Text {
            [global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
            get {
                // GetString copies the Java string into a managed string and takes over the local
                // reference.
                return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getText.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The text color as the raw packed ARGB int that Java stores; TextColor is the Color view
        /// of this value.
        /// </summary>
        public unsafe int TextColorProxy {
            [global::Android.Runtime.Register ("getTextColor", "()I", "")]
            get {
                int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getTextColor.()I", this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setTextColor", "(I)V", "")]
            set {
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextColor.(I)V", this, __args);
            }
        }

        public unsafe float TextSize {
            [global::Android.Runtime.Register ("getTextSize", "()F", "")]
            get {
                // Reads the text size as a float from Java.
                float __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod ("getTextSize.()F", this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setTextSize", "(F)V", "")]
            set {
                var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                __args [0] = new global::Java.Interop.JniArgumentValue (value);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTextSize.(F)V", this, __args);
            }
        }

        public unsafe global::Android.Graphics.Typeface? Typeface {
            [global::Android.Runtime.Register ("getTypeface", "()Landroid/graphics/Typeface;", "")]
            get {
                // Wraps the Java Typeface handle returned by getTypeface as a managed object.
                return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTypeface.()Landroid/graphics/Typeface;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTypeface", "(Landroid/graphics/Typeface;)V", "")]
            set {
                try {
                    var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
                    // A null typeface is sent to Java as a null reference.
                    __args [0] = new global::Java.Interop.JniArgumentValue ((value == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTypeface.(Landroid/graphics/Typeface;)V", this, __args);
                } finally {
                    // Keeps the managed typeface alive until setTypeface has used its handle.
                    global::System.GC.KeepAlive (value);
                }
            }
        }

        #endregion
    }
}
