using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield {

	/// <summary>
	/// <para>An enum class representing the `TextField` size categories.</para>
	/// </summary>
	/// <java-name>
	/// com/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory
	/// </java-name>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory", DoNotGenerateAcw=true)]
	public sealed class EvsanixTextFieldSizeCategory : global::Java.Lang.Enum {

		/// <summary>
		/// The Register name must match the Java constant exactly, because the field lookup below
		/// is made by that name and signature.
		/// </summary>
		[global::Android.Runtime.Register ("LARGE")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory Large {
			get {
				// Reads the Java static field on each access and wraps the returned local
				// reference. Equality should therefore be checked with Equals rather than by
				// managed reference.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory> (_members.StaticFields.GetObjectValue ("LARGE.Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
			
		}

		internal
		static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the same class reference as class_ref, so base-class calls resolve against
			// this Java type.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Invoked by the runtime when it wraps an existing Java instance; transfer says whether
		/// this wrapper takes over the handle.
		/// </summary>
		internal EvsanixTextFieldSizeCategory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory ValueOf (string value)
		{
			// The managed string becomes a new Java string local reference. The lookup is by exact
			// constant name, so "LARGE" matches and "Large" does not.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				// One argument slot on the stack, sized to match the single String parameter in
				// the JNI signature below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;", __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it, so it must not be deleted here as well.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Deleted in finally so the local JNI reference made for the argument is freed
				// even when valueOf throws on the Java side, for example for an unknown name.
				// Without it each failed lookup would leak one local reference slot.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[global::Android.Runtime.Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory[] Values ()
		{
			// The Java array comes back as a local reference and is copied into a new managed
			// array on every call. The order follows Java's values(), so callers should look sizes
			// up by name rather than by index.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory));
		}
		/// <summary>
		/// All field and method lookups in this class go through this JNI type name. It must match
		/// the Register attribute on the class, or every member fails at run time.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory", typeof (EvsanixTextFieldSizeCategory));
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			internal
			static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Member lookups for the nested type use the Java binary name with $Companion, which
			/// is how JNI refers to inner classes.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory$Companion", typeof (EvsanixTextFieldSizeCategory.Companion));
		}
		
		[global::Android.Runtime.Register ("REGULAR")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory Regular {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory> (_members.StaticFields.GetObjectValue ("REGULAR.Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[global::Android.Runtime.Register ("SMALL")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory Small {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Textfield.EvsanixTextFieldSizeCategory> (_members.StaticFields.GetObjectValue ("SMALL.Lcom/evsanix/datacapture/core/internal/sdk/uikit/textfield/EvsanixTextFieldSizeCategory;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
