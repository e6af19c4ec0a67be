/*
 * Wraps a Java enum of button types so managed code can read its three constants, look one up by
 * name and list all of them. Every member goes through the shared static _members table, which
 * binds this type to the Java class and resolves fields and methods from keys made of a name plus
 * a JNI signature. Each getter and static method calls into Java on every use and wraps the
 * returned local reference in a managed peer; nothing is cached in this class. The nested
 * Companion class only sets up peer plumbing for its own Java class and adds no calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonStyle']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle", DoNotGenerateAcw=true)]
	public sealed partial class EvsanixButtonStyle : global::Java.Lang.Enum {
		/// <summary>
		/// Hides the inherited class_ref with this enum's own JNI class handle, taken from the peer
		/// type in _members, so lookups from this class resolve against the right Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One table per type links this managed class to the Java class by its JNI name. Every
		/// field read and static call below goes through it, and each key passed to it must match
		/// the Java name and signature exactly or the lookup fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle", typeof (EvsanixButtonStyle));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object this same member table, so inherited instance calls
			// also bind against this class.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's own Java class and managed type,
		/// so the base class compares against them rather than against Java.Lang.Enum.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only the runtime calls this, to wrap an existing Java reference; transfer states whether
		/// the new peer takes over the handle or leaves it with the caller.
		/// </summary>
		internal EvsanixButtonStyle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reads the static DANGER field through JNI on every access, keyed by field name plus JNI
		/// type signature. TransferLocalRef lets GetObject take over the returned local reference
		/// while it produces the managed peer.
		/// </summary>
		[Register ("DANGER")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle Danger {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle>(_members.StaticFields.GetObjectValue ("DANGER.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonStyle']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle ValueOf (string? value)
		{
			// Turns value into a Java string local reference, so ValueOf("DANGER") asks Java for
			// the constant named DANGER and yields the same constant as Danger. Only an exact
			// constant name matches, and Java throws for any other name.
			var native_value = JNIEnv.NewString (value);
			try {
				// A single stack-allocated slot carries the string handle into the static call;
				// stackalloc is why the method is marked unsafe.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;", __args);
				// The result's local reference passes to GetObject, and the ! marks the peer as
				// non-null, since Java's valueOf either returns a constant or throws.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deleting the string's local reference in finally frees it even when the Java
				// call throws, so repeated lookups do not pile up local references.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonStyle']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle[] Values ()
		{
			// Calls the static values() method, which returns a new Java array on each call.
			// GetArray then copies it into a managed EvsanixButtonStyle array, keeping Java's
			// order, and takes over the array's local reference.
			return (EvsanixButtonStyle[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (EvsanixButtonStyle));
		}

		/// <summary>
		/// Same pattern as Danger for the STANDARD constant: a JNI static field read on every
		/// access, wrapped as a managed peer.
		/// </summary>
		[Register ("STANDARD")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle Standard {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle>(_members.StaticFields.GetObjectValue ("STANDARD.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonStyle.Companion']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Hides the outer class's class_ref with the handle of the nested Java class
			/// EvsanixButtonStyle$Companion, which it resolves through Companion's own _members.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Companion's own member table for the nested Java class. Companion exposes nothing
			/// beyond peer plumbing, so this table only backs class_ref, JniPeerMembers and the
			/// threshold properties.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle$Companion", typeof (Companion));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the runtime calls this wrapping constructor; callers cannot create a Companion
			/// themselves.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
