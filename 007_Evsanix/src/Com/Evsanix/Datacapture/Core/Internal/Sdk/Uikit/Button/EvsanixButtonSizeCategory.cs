/*
 * Exposes a Java enum to .NET as a managed peer class. The two static properties read the Java
 * enum constants, and ValueOf and Values call the Java static methods of the same names through
 * JNI. Both the enum and its nested Companion hold a JniPeerMembers keyed to a Java class name,
 * and every field read and method call goes through it. Each JNI result is wrapped with
 * TransferLocalRef, so the managed wrapper takes over the local reference and the caller must not
 * delete it.
 */
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button;

/// <summary>
/// Enum EvsanixButtonSizeCategory
/// </summary>
[Register("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory", DoNotGenerateAcw = true)]
public sealed class EvsanixButtonSizeCategory : Java.Lang.Enum
{
    /// <summary>
    /// Companion object EvsanixButtonSizeCategory.Companion
    /// </summary>
    [Register("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory$Companion", DoNotGenerateAcw = true)]
    public sealed class Companion : Java.Lang.Object
    {
        /// <summary>
        /// The JNI name uses the Java binary form with "$Companion" for the nested class; if it
        /// differs from the real Java class name, class lookup fails at first use.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory$Companion", typeof(Companion));

        /// <summary>
        /// Raw JNI class handle, resolved through _members rather than looked up again by name.
        /// </summary>
        internal static new nint class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// These attributes silence trimming and AOT warnings and hide the member from IntelliSense
        /// and the debugger; runtime behaviour is unchanged.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// The runtime uses ThresholdClass and ThresholdType to decide which calls go to the Java
        /// class directly and which go through a managed override.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override nint ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Called by the runtime when it wraps an existing Java Companion handle; transfer says
        /// whether the wrapper takes ownership of that reference.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
        internal Companion(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    /// <summary>
    /// Reads the Java static field REGULAR on every access, with no caching; the key is
    /// "name.descriptor", so the type descriptor must match the field's declared type exactly.
    /// </summary>
    [Register("REGULAR")]
    public static EvsanixButtonSizeCategory Regular => GetObject<EvsanixButtonSizeCategory>(_members.StaticFields.GetObjectValue("REGULAR.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;").Handle, JniHandleOwnership.TransferLocalRef)!;

    /// <summary>
    /// Same lookup as Regular but for the SMALL field; equality between two reads depends on the
    /// Java enum returning the same constant, not on the managed wrapper.
    /// </summary>
    [Register("SMALL")]
    public static EvsanixButtonSizeCategory Small => GetObject<EvsanixButtonSizeCategory>(_members.StaticFields.GetObjectValue("SMALL.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;").Handle, JniHandleOwnership.TransferLocalRef)!;

    /// <summary>
    /// Regular and Small are properties, not static fields, so they read _members only when called
    /// and do not depend on this initializer coming first in the text.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory", typeof(EvsanixButtonSizeCategory));

    internal static new nint class_ref
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Returning this class's own _members makes inherited Java.Lang.Enum calls resolve against
    /// this enum's Java class.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override nint ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override global::System.Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used by GetObject when it wraps a Java constant; it is internal, so outside code gets
    /// instances only through Regular, Small, ValueOf or Values.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Constructor requires all referenced Java types be kept.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("AOT", "IL3050:RequiresDynamicCode", Justification = "Constructor requires all supporting types be kept.")]
    internal EvsanixButtonSizeCategory(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }
    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/enum[@name='EvsanixButtonSizeCategory']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
    [Register("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;", "")]
    public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory? ValueOf(string? value)
    {
        // Makes a JNI local reference to a Java copy of the .NET string; it must be freed, and the
        // finally block does that.
        var native_value = global::Android.Runtime.JNIEnv.NewString(value);
        // Java's Enum.valueOf matches names exactly and throws for a name that matches no
        // constant, so "REGULAR" works while "Regular" or "LARGE" throws and reaches the caller as
        // an exception.
        try
        {
            // One stack-allocated argument slot avoids a heap allocation for a single-argument
            // call, and it is the reason the method is marked unsafe.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(native_value);
            // The method key combines the name with its JNI signature, one String in and this enum
            // out, and resolves to the static Java method.
            var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;", __args);
            // TransferLocalRef hands the returned local reference to the new wrapper, which frees
            // it.
            return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            // Runs even when valueOf throws, so the string's local reference does not leak; the
            // JNI local reference table has limited capacity, which matters in long loops.
            global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/enum[@name='EvsanixButtonSizeCategory']/method[@name='values' and count(parameter)=0]"
    [Register("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;", "")]
    public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory?[]? Values()
    {
        // Passing null for the arguments calls values() with no parameters; GetArray copies the
        // Java array into a managed array of wrappers, and TransferLocalRef frees the array's
        // local reference afterwards.
        return (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory?[]?)global::Android.Runtime.JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory));
    }
}
