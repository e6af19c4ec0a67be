/*
 * Connects the Java sequence processing listener, whose single processingFinished callback carries
 * a byte array, to managed code in both directions. The invoker wraps a Java listener and copies
 * the array across JNI, then copies it back, so that each side sees changes the other made in
 * place. The implementor is a managed listener that Java can see. Its constructor creates the Java
 * object, and each processingFinished call raises Handler with sender and with event args that
 * wrap the same array.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Source.Platform.Android {

    /// <summary>
    /// Event args that hold the caller's array itself, not a copy, so a handler that changes Buffer
    /// changes the array the listener was given.
    /// </summary>
    public class SequenceFrameSourceProcessEventArgs : global::System.EventArgs {
        byte[] buffer;

        public SequenceFrameSourceProcessEventArgs (byte[] buffer)
        {
            this.buffer = buffer;
        }

        public byte[] Buffer {
            get { return buffer; }
        }
    }

    /// <summary>
    /// Wraps a Java object that implements the listener interface; no Java class is produced for
    /// this type.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/source/SequenceFrameSourceProcessListener", DoNotGenerateAcw=true)]
    internal class ISequenceFrameSourceProcessListenerInvoker : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Source.Platform.Android.ISequenceFrameSourceProcessListener {
        static IntPtr java_class_ref {
            get {
                return _members_com_evsanix_datacapture_core_source_SequenceFrameSourceProcessListener.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members_com_evsanix_datacapture_core_source_SequenceFrameSourceProcessListener; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            get { return _members_com_evsanix_datacapture_core_source_SequenceFrameSourceProcessListener.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members_com_evsanix_datacapture_core_source_SequenceFrameSourceProcessListener.ManagedPeerType; }
        }

        public ISequenceFrameSourceProcessListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
        {
        }

        static Delegate cb_processingFinished_ProcessingFinished_arrayB;

        static Delegate GetProcessingFinished_arrayBHandler ()
        {
            if (cb_processingFinished_ProcessingFinished_arrayB == null)
                cb_processingFinished_ProcessingFinished_arrayB = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ProcessingFinished_arrayB);
            return cb_processingFinished_ProcessingFinished_arrayB;
        }

        /// <summary>
        /// Java-to-managed path. GetArray copies the Java byte[] into a new managed array; after
        /// the listener returns, CopyArray writes that array back so that in-place edits reach
        /// Java. Example: Java passes {1, 2, 3}, the listener sets buffer[0] = 9, and the Java
        /// caller then sees {9, 2, 3}. A null Java array gives a null buffer and skips the
        /// copy-back.
        /// </summary>
        static void n_ProcessingFinished_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_buffer)
        {
            global::Evsanix.DataCapture.Core.Source.Platform.Android.ISequenceFrameSourceProcessListener __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.ISequenceFrameSourceProcessListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            byte[]? buffer = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_buffer, JniHandleOwnership.DoNotTransfer, typeof (byte));
            __this.ProcessingFinished (buffer!);
            if (buffer != null)
                JNIEnv.CopyArray (buffer, native_buffer);
        }

        /// <summary>
        /// Managed-to-Java path: NewArray makes a Java copy of buffer, the Java method works on
        /// that copy, and the finally block copies it back into buffer and deletes the local
        /// reference, so Java's changes to the contents reach the caller. When buffer is null, the
        /// copy-back and delete are skipped.
        /// </summary>
        public unsafe void ProcessingFinished (byte[] buffer)
        {
            IntPtr native_buffer = JNIEnv.NewArray (buffer);
            const string __id = "processingFinished.([B)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue (native_buffer);
                _members_com_evsanix_datacapture_core_source_SequenceFrameSourceProcessListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                if (buffer != null) {
                    JNIEnv.CopyArray (native_buffer, buffer);
                    JNIEnv.DeleteLocalRef (native_buffer);
                }
                global::System.GC.KeepAlive (buffer);
            }
        }

        static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_core_source_SequenceFrameSourceProcessListener = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/source/SequenceFrameSourceProcessListener", typeof (ISequenceFrameSourceProcessListenerInvoker));
    }

    [global::Android.Runtime.Register ("mono/com/evsanix/datacapture/core/source/SequenceFrameSourceProcessListenerImplementor")]
    internal sealed class ISequenceFrameSourceProcessListenerImplementor : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Source.Platform.Android.ISequenceFrameSourceProcessListener {

        object sender;

        /// <summary>
        /// Public multicast field; every subscriber added with += is called by ProcessingFinished.
        /// </summary>
        public global::System.EventHandler<SequenceFrameSourceProcessEventArgs> Handler;

        public unsafe ISequenceFrameSourceProcessListenerImplementor (object sender)
            : base (
                IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The early return applies when a Java handle is already attached; in that case sender
            // is never stored and stays null.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            try {
                // Allocates a Java object of this runtime type's Java class, binds its local
                // reference to this peer, which takes ownership, and only then runs the
                // no-argument Java constructor in FinishCreateInstance.
                global::Java.Interop.JniObjectReference o = JniPeerMembers.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
                SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
                JniPeerMembers.InstanceMethods.FinishCreateInstance (__id, this, null);
                this.sender = sender;
            } finally {
            }
        }

        public void ProcessingFinished (byte[] buffer)
        {
            // Copying Handler into __h first means a concurrent unsubscribe between the check and
            // the call cannot leave a null delegate to invoke. With no subscribers the call does
            // nothing, and each call creates new event args around the same buffer.
            global::System.EventHandler<SequenceFrameSourceProcessEventArgs> __h = Handler;
            if (__h != null)
                __h (sender, new SequenceFrameSourceProcessEventArgs (buffer));
        }
        /// <summary>
        /// True when no handler is subscribed; value must be non-null, because it is dereferenced
        /// without a check.
        /// </summary>
        internal static bool __IsEmpty (ISequenceFrameSourceProcessListenerImplementor value)
        {
            return value.Handler == null;
        }
    }
}
