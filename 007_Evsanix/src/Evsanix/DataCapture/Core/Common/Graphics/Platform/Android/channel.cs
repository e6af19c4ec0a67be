/*
 * Binds a Java enum of image channels to a managed class, so C# code can read its constants, look
 * one up by name and list them all. Every call goes through the shared JNI member table in
 * _members, which resolves the Java class by its path. Each result arrives as a JNI local
 * reference, and GetObject or GetArray turns it into managed wrappers that take ownership of it.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Common.Graphics.Platform.Android
{
    [Register("com/evsanix/datacapture/core/common/graphic/Channel", DoNotGenerateAcw = true)]
    public sealed class Channel : Java.Lang.Enum
    {
        /// <summary>
        /// One member table serves the whole class; the field and method lookups below are keyed by
        /// 'name.signature' strings.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/core/common/graphic/Channel", typeof(Channel));

        /// <summary>
        /// Each property reads the Java static field again on every access instead of caching it.
        /// </summary>
        [Register("A")]
        public static Channel A => GetStaticField("A.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("B")]
        public static Channel B => GetStaticField("B.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("D")]
        public static Channel D => GetStaticField("D.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("G")]
        public static Channel G => GetStaticField("G.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("R")]
        public static Channel R => GetStaticField("R.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("U")]
        public static Channel U => GetStaticField("U.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("V")]
        public static Channel V => GetStaticField("V.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        [Register("Y")]
        public static Channel Y => GetStaticField("Y.Lcom/evsanix/datacapture/core/common/graphic/Channel;");

        /// <summary>
        /// Raw handle of the resolved Java class, the same one ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Used by the runtime to wrap an existing Java object; transfer says who owns the handle.
        /// </summary>
        internal Channel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        private static Channel GetStaticField(string encodedMember)
        {
            var reference = _members.StaticFields.GetObjectValue(encodedMember);
            // TransferLocalRef hands the local reference to the wrapper, so it is not deleted
            // here.
            return Java.Lang.Object.GetObject<Channel>(reference.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/graphic/Channel;", "")]
        public static unsafe Channel ValueOf(string name)
        {
            // Creates a JNI local reference to a Java string copy of name, which the finally block
            // frees.
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                // The single argument lives on the stack, so it needs no cleanup.
                JniArgumentValue* parameters = stackalloc JniArgumentValue[1];
                parameters[0] = new JniArgumentValue(nativeName);
                var result = _members.StaticMethods.InvokeObjectMethod(
                    "valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/common/graphic/Channel;",
                    parameters);
                return Java.Lang.Object.GetObject<Channel>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Runs even when the call throws, so the string reference is freed on both paths.
                JNIEnv.DeleteLocalRef(nativeName);
            }
        }

        [Register("values", "()[Lcom/evsanix/datacapture/core/common/graphic/Channel;", "")]
        public static unsafe Channel[] Values()
        {
            var result = _members.StaticMethods.InvokeObjectMethod(
                "values.()[Lcom/evsanix/datacapture/core/common/graphic/Channel;",
                null);
            // Copies the Java array into a managed Channel array and takes ownership of the
            // array's local reference.
            return (Channel[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(Channel));
        }
    }
}
