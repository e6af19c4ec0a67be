/*
 * Mirrors a Java enum of button-bar show modes so managed code can pass its constants to
 * `ButtonBarSettings` and read them back. The constants and the `valueOf`/`values` lookups all go
 * through the shared `_members` table, which addresses static Java fields and methods by
 * "name.signature" strings. Each access asks Java again and wraps the reference it returns, rather
 * than holding managed copies.
 */
using Android.Runtime;
using Java.Interop;
using System;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    /// <summary>
    /// Binds this type to the Java enum class. It derives from `Java.Lang.Enum`, so name and
    /// ordinal come from the inherited Java members.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode", DoNotGenerateAcw = true)]
    public sealed class ButtonBarShowMode : global::Java.Lang.Enum
    {
        /// <summary>
        /// Reads the static Java field for this constant and wraps the returned local reference;
        /// the two properties below work the same way with their own field ids.
        /// </summary>
        [global::Android.Runtime.Register("Always")]
        public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode Always
        {
            get
            {
                const string __id = "Always.Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;";
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode>(_members.StaticFields.GetObjectValue(__id).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// The id pairs the field name with its Java type signature, which is how `StaticFields`
        /// locates the field.
        /// </summary>
        [global::Android.Runtime.Register("Never")]
        public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode Never
        {
            get
            {
                const string __id = "Never.Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;";
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode>(_members.StaticFields.GetObjectValue(__id).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Like the others, this does a JNI field read on every access instead of caching the
        /// result.
        /// </summary>
        [global::Android.Runtime.Register("WhileExpanded")]
        public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode WhileExpanded
        {
            get
            {
                const string __id = "WhileExpanded.Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;";
                return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode>(_members.StaticFields.GetObjectValue(__id).Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static new IntPtr class_ref
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
            Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get => _members;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
            Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get => _members.JniPeerType.PeerReference.Handle;
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode",
            Justification = "<Pending>")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2111:UnrecognizedReflectionPattern.Parameter.MethodCouldNotBeFound", Justification = "<Pending>")]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get => _members.ManagedPeerType;
        }

        /// <summary>
        /// Shared lookup table for the enum class, used by the constant properties and both static
        /// methods.
        /// </summary>
        static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode", typeof(global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode));

        /// <summary>
        /// Lets the runtime wrap an enum constant object returned from Java; `transfer` governs
        /// ownership of that reference.
        /// </summary>
        internal ButtonBarShowMode(IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Converts a constant name to its enum value by calling Java's static `valueOf`. For a
        /// Java enum, an unknown name raises an exception on the Java side.
        /// </summary>
        [global::Android.Runtime.Register("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;", "")]
        public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode ValueOf(string value)
        {
            // Creates a Java string holding a local reference, which must be released once the
            // call returns.
            IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_value);
                var __result = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;", __args);
                // Wraps the returned constant and takes ownership of its local reference.
                return global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode>(__result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs even when `valueOf` throws, so the temporary Java string is released on
                // every path.
                JNIEnv.DeleteLocalRef(native_value);
            }
        }

        /// <summary>
        /// Calls Java's static `values()` and copies the returned Java array into a managed array
        /// typed as `ButtonBarShowMode`. `TransferLocalRef` releases the Java array's local
        /// reference after the copy. Each call produces a new array, so changing it does not affect
        /// later calls.
        /// </summary>
        [global::Android.Runtime.Register("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;", "")]
        public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode[] Values()
        {
            return (Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode[]) JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarShowMode;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarShowMode));
        }

    }
}
