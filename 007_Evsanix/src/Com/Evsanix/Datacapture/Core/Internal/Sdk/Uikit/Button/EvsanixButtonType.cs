/*
 * Gives managed code the button-type Java enum: three constants, lookup by name and a list of all
 * values. Every getter and static method routes through the one static _members table, which binds
 * this class to its Java counterpart and resolves members from keys of the form name plus JNI
 * signature. Each call crosses into Java and turns the returned local reference into a managed
 * peer or array. Nothing is stored between calls, so a changed key string breaks only the member
 * that uses it, and only when it runs. The nested Companion class carries just the peer plumbing
 * for its own Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonType']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType", DoNotGenerateAcw=true)]
	public sealed partial class EvsanixButtonType : global::Java.Lang.Enum {
		/// <summary>
		/// Replaces the inherited class_ref with the handle of this enum's Java class, read from
		/// the peer type that _members resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static table that ties EvsanixButtonType to its Java class by JNI name. Every string key
		/// passed to it below has to match the Java field or method name and signature exactly, or
		/// the call fails when it runs.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType", typeof (EvsanixButtonType));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Lets inherited Java.Lang.Object code use this class's member table instead of a more
			// general one.
			get { return _members; }
		}

		/// <summary>
		/// Both threshold properties point at this binding's own Java class and managed type,
		/// giving the base class this exact pair to compare against instead of Java.Lang.Enum's.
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
		/// The runtime uses this to wrap a Java reference it already holds; transfer states who
		/// owns the handle afterwards. The constructor is internal, so callers get instances only
		/// through the members below.
		/// </summary>
		internal EvsanixButtonType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Reads the static GHOST field through JNI on every access. GetObject takes the local
		/// reference under TransferLocalRef and hands back the managed peer for that Java constant.
		/// </summary>
		[Register ("GHOST")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType Ghost {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType>(_members.StaticFields.GetObjectValue ("GHOST.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same static-field read for PRIMARY; the key joins the field name and its JNI type
		/// signature, and both parts must match the Java declaration.
		/// </summary>
		[Register ("PRIMARY")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType Primary {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType>(_members.StaticFields.GetObjectValue ("PRIMARY.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same static-field read for SECONDARY, uncached, so each access makes its own JNI round
		/// trip.
		/// </summary>
		[Register ("SECONDARY")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType Secondary {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType>(_members.StaticFields.GetObjectValue ("SECONDARY.Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType ValueOf (string? value)
		{
			// Converts value to a Java string local reference. ValueOf("GHOST") therefore returns
			// the same constant as Ghost, while a name with no exact match, such as a different
			// letter case, makes the Java side throw.
			var native_value = JNIEnv.NewString (value);
			try {
				// One stack-allocated argument slot holds the string handle; the stackalloc is
				// what requires the unsafe modifier.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;", __args);
				// GetObject takes over the result's local reference, and the ! records that Java
				// either returns a constant here or throws, never returning null.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The finally block deletes the string's local reference whether the call returns
				// or throws, keeping the JNI local reference table from filling up over many
				// lookups.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType[] Values ()
		{
			// Calls Java's static values(), which returns a new array each time, then GetArray
			// builds a managed EvsanixButtonType array in the same order and takes ownership of
			// the array's local reference. Editing the returned array does not affect later calls.
			return (EvsanixButtonType[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (EvsanixButtonType));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonType.Companion']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Replaces the outer class's class_ref with the handle of the nested Java class
			/// EvsanixButtonType$Companion, which Companion's own _members resolves.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Member table for the nested Java class only. No calls are bound through it, so it
			/// serves just class_ref, JniPeerMembers and the threshold properties.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType$Companion", typeof (Companion));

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
			/// Constructor used only by the runtime to wrap an existing reference; managed code
			/// never creates a Companion directly.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
