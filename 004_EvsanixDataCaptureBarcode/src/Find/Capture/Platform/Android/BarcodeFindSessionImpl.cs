/*
 * Wraps a Java session object for the find feature. The public constructor creates the Java object
 * around a native session. The two members then call Java through the shared peer-member table,
 * one to read the tracked barcodes as a managed list and one to serialize the session to JSON.
 * Each result arrives as a local reference whose ownership passes to the managed wrapper or
 * conversion.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindSessionImpl", DoNotGenerateAcw=true)]
    internal sealed class BarcodeFindSessionImpl : Java.Lang.Object
    {
		internal static IntPtr class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get => _members.ManagedPeerType;
		}

		/// <summary>
		/// Peer table used by class_ref, the threshold overrides and every instance call below,
		/// keyed by the Java class name.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindSessionImpl", typeof (BarcodeFindSessionImpl));

		internal BarcodeFindSessionImpl (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFindSession;)V", "")]
		public unsafe BarcodeFindSessionImpl (global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture.NativeBarcodeFindSession? impl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, a Java object already backs this peer, so a second Java
			// instance is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null impl is passed to Java as a null reference rather than rejected here.
				__args [0] = new JniArgumentValue ((impl == null) ? IntPtr.Zero : ((Java.Lang.Object) impl).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFindSession;)V", GetType (), __args);
				// The handle must be set between StartCreateInstance and FinishCreateInstance so
				// the Java constructor runs on this peer. TransferLocalRef hands the local
				// reference over to the wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFindSession;)V", this, __args);
			} finally {
				// Keeps impl reachable until the JNI call has returned, so its Java object cannot
				// be collected while its raw handle is in use.
				global::System.GC.KeepAlive (impl);
			}
		}

		
		public unsafe global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> TrackedBarcodes
		{
			[Register ("getTrackedBarcodes", "()Ljava/util/List;", "")]
			get {
				// Each read calls Java again and wraps the returned list. Nothing is cached on the
				// managed side, and the returned local reference is owned by the wrapper.
				return global::Android.Runtime.JavaList<global::Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy>.FromJniHandle (_members.InstanceMethods.InvokeAbstractObjectMethod ("getTrackedBarcodes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("toJson", "()Ljava/lang/String;", "")]
		
		public unsafe string? ToJson ()
		{
			const string __id = "toJson.()Ljava/lang/String;";
			// JNIEnv.GetString turns the returned Java string into a managed string and takes the
			// local reference. A null Java string gives null.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
