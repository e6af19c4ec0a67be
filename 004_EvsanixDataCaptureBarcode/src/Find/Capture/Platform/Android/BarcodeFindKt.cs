/*
 * Binds a Java class to a managed peer type so the Android runtime can wrap references to it. It
 * exposes only the JNI plumbing (class handle, peer-member table, threshold class and type) and no
 * callable Java methods.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindKt", DoNotGenerateAcw=true)]
    internal sealed class BarcodeFindKt : Java.Lang.Object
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
		/// The single static peer-member table, keyed by the Java class name. Every handle and type
		/// property above reads from it, so the name must match the Java class or lookups fail.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindKt", typeof (BarcodeFindKt));

		/// <summary>
		/// The runtime uses this to wrap an existing Java reference. transfer decides whether this
		/// wrapper takes ownership of the handle passed in.
		/// </summary>
		internal BarcodeFindKt (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

    }
}
