/*
 * Wraps a Java SymbologySettings object so .NET code can read and change one symbology's scan
 * options through JNI. Each native property has a Proxy member that looks up the Java method by
 * its "name.signature" string in the shared _members table, invokes it on this peer, and converts
 * the raw result. The public members without the suffix then turn those Java types into .NET ones
 * such as Symbology, Checksum and HashSet. Strings and sets sent to Java become local references,
 * which are deleted in finally blocks so that repeated setter calls do not fill the JNI local
 * reference table.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Capture.Platform.Android
{
    /// <summary>
    /// Maps this type onto the existing Java class. DoNotGenerateAcw means no Java wrapper class is
    /// produced for it, so instances only ever wrap objects that were created on the Java side.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/capture/SymbologySettings", DoNotGenerateAcw = true)]
    internal sealed class SymbologySettingsProxy : global::Java.Lang.Object, ISymbologySettings, IOwnedBy<SymbologySettings>
    {
        /// <summary>
        /// Per-class cache of the Java class and its method IDs. Every member below resolves its
        /// Java method through it by a "name.signature" string, so a wrong string only fails at
        /// call time.
        /// </summary>
        private static readonly JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/barcode/capture/SymbologySettings", typeof(SymbologySettingsProxy));

        /// <summary>
        /// Holds the SymbologySettings this proxy belongs to, through IOwnedBy.
        /// </summary>
        public SymbologySettings Owner { get; set; }
        /// <summary>
        /// Reads the Java Symbology object on every access and converts it; nothing is cached here.
        /// </summary>
        public Symbology Symbology => SymbologyProxy.FromNative();

        public Checksum Checksums
        {
            // Each get builds a fresh Checksum value from the Java EnumSet's current contents;
            // each set replaces the whole native set.
            get => ChecksumsProxy.FromChecksumNative();
            set => ChecksumsProxy = value.ToNative();
        }

        /// <summary>
        /// Copies the Java set into a new HashSet, so the result is a snapshot: adding to it leaves
        /// the native settings unchanged, and SetExtensionEnabled is the way to change them.
        /// </summary>
        public ICollection<string> EnabledExtensions =>
            new HashSet<string>(EnabledExtensionsProxy.Select(e => e));

        public ICollection<short> ActiveSymbolCounts
        {
            // Unboxes each Java Short with ShortValue into a new HashSet, so the caller gets a
            // detached copy with duplicates collapsed.
            get => new HashSet<short>(ActiveSymbolCountsProxy.Select(s => s.ShortValue()));
            // Boxes every short with Short.ValueOf and hands the resulting set to
            // ActiveSymbolCountsProxy, which passes it to Java as a whole replacement.
            set => ActiveSymbolCountsProxy = value.Select(s => Java.Lang.Short.ValueOf(s)).ToHashSet();
        }

        /// <summary>
        /// Raw handle of the Java class, the same value ThresholdClass reports.
        /// </summary>
        internal static nint class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override nint ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java reference that already exists; transfer says whether this object takes over
        /// the handle, as with TransferLocalRef, or leaves it with the caller.
        /// </summary>
        internal SymbologySettingsProxy(nint javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public unsafe global::System.Collections.Generic.ICollection<global::Java.Lang.Short> ActiveSymbolCountsProxy
        {
            [Register("getActiveSymbolCounts", "()Ljava/util/Set;", "")]
            get
            {
                // TransferLocalRef hands the returned local reference to the JavaSet wrapper, so
                // it is not deleted here; the result wraps the Java set rather than copying it.
                return global::Android.Runtime.JavaSet<global::Java.Lang.Short>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getActiveSymbolCounts.()Ljava/util/Set;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [Register("setActiveSymbolCounts", "(Ljava/util/Set;)V", "")]
            set
            {
                // Builds a Java Set from the .NET collection as a local reference that this method
                // owns and must delete.
                nint native_value = global::Android.Runtime.JavaSet<global::Java.Lang.Short>.ToLocalJniHandle(value);
                try
                {
                    // One argument slot per Java parameter, in signature order.
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("setActiveSymbolCounts.(Ljava/util/Set;)V", this, __args);
                }
                finally
                {
                    // Runs even if the Java call throws, so the local reference is always
                    // released. KeepAlive keeps value reachable until Java has returned.
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        public unsafe global::Java.Util.EnumSet ChecksumsProxy
        {
            [Register("getChecksums", "()Ljava/util/EnumSet;", "")]
            get
            {
                // GetObject reuses the managed peer already bound to this handle, or creates one,
                // and takes over the local reference.
                return global::Java.Lang.Object.GetObject<global::Java.Util.EnumSet>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getChecksums.()Ljava/util/EnumSet;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }

            [Register("setChecksums", "(Ljava/util/EnumSet;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null EnumSet is sent as a zero handle, which Java receives as null.
                    __args[0] = new JniArgumentValue(value == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setChecksums.(Ljava/util/EnumSet;)V", this, __args);
                }
                finally
                {
                    // Only the raw handle was passed to Java, so the wrapper must stay reachable
                    // until the call ends or the GC could release it mid-call.
                    global::System.GC.KeepAlive(value);
                }
            }
        }

        public unsafe bool ColorInvertedEnabled
        {
            [Register("isColorInvertedEnabled", "()Z", "")]
            get
            {
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod("isColorInvertedEnabled.()Z", this, null);
                return __rm;
            }

            [Register("setColorInvertedEnabled", "(Z)V", "")]
            set
            {
                // A boolean is passed by value, so there is no reference to free and no
                // try/finally is needed.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setColorInvertedEnabled.(Z)V", this, __args);
            }
        }

        public unsafe bool Enabled
        {
            [Register("isEnabled", "()Z", "")]
            get
            {
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod("isEnabled.()Z", this, null);
                return __rm;
            }

            [Register("setEnabled", "(Z)V", "")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setEnabled.(Z)V", this, __args);
            }
        }

        public unsafe global::System.Collections.Generic.ICollection<string> EnabledExtensionsProxy
        {
            [Register("getEnabledExtensions", "()Ljava/util/Set;", "")]
            get
            {
                return global::Android.Runtime.JavaSet<string>.FromJniHandle(_members.InstanceMethods.InvokeAbstractObjectMethod("getEnabledExtensions.()Ljava/util/Set;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string OcrFallbackRegex
        {
            [Register("getOcrFallbackRegex", "()Ljava/lang/String;", "")]
            get
            {
                // GetString copies the Java string into a .NET string and frees the local
                // reference; a Java null comes back as null.
                return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("getOcrFallbackRegex.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }

            [Register("setOcrFallbackRegex", "(Ljava/lang/String;)V", "")]
            set
            {
                // Creates a Java string local reference, deleted in finally whatever the call's
                // outcome.
                nint native_value = global::Android.Runtime.JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue(native_value);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("setOcrFallbackRegex.(Ljava/lang/String;)V", this, __args);
                }
                finally
                {
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
                }
            }
        }

        public unsafe global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology SymbologyProxy
        {
            [Register("getSymbology", "()Lcom/evsanix/datacapture/barcode/data/Symbology;", "")]
            get
            {
                // Returns the Java-side Symbology wrapper; the public Symbology property converts
                // it to the .NET enum-like type.
                return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology>(_members.InstanceMethods.InvokeAbstractObjectMethod("getSymbology.()Lcom/evsanix/datacapture/barcode/data/Symbology;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("isExtensionEnabled", "(Ljava/lang/String;)Z", "")]
        public unsafe bool IsExtensionEnabled(string @extension)
        {
            // The extension name is converted and released the same way as in the OcrFallbackRegex
            // setter.
            nint native_extension = global::Android.Runtime.JNIEnv.NewString(@extension);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_extension);
                bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod("isExtensionEnabled.(Ljava/lang/String;)Z", this, __args);
                return __rm;
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_extension);
            }
        }

        [Register("setExtensionEnabled", "(Ljava/lang/String;Z)V", "")]
        public unsafe void SetExtensionEnabled(string @extension, bool enabled)
        {
            nint native_extension = global::Android.Runtime.JNIEnv.NewString(@extension);
            try
            {
                // Two slots, string first and then boolean, matching the (Ljava/lang/String;Z)
                // signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                __args[0] = new JniArgumentValue(native_extension);
                __args[1] = new JniArgumentValue(enabled);
                _members.InstanceMethods.InvokeAbstractVoidMethod("setExtensionEnabled.(Ljava/lang/String;Z)V", this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_extension);
            }
        }

        [Register("toJson", "()Ljava/lang/String;", "")]
        public unsafe string ToJson()
        {
            // The Java side builds the JSON text of these settings; it is copied into a .NET
            // string and the local reference is freed.
            return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeAbstractObjectMethod("toJson.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
    }
}
