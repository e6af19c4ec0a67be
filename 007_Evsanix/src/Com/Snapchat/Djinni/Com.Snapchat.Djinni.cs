/*
 * Exposes Java classes to managed code through JNI: a native-object manager with static register
 * and stop calls, and an abstract result-or-error type with two handler interfaces. Each managed
 * type holds a static JniPeerMembers that resolves its Java class by JNI name and finds methods by
 * a "name.signature" key. Managed-to-Java calls pack arguments into a stack-allocated
 * JniArgumentValue array, invoke the Java method, and wrap any returned local reference as a
 * managed peer. Java-to-managed calls go the other way: a Get...Handler method builds and caches a
 * delegate to a static n_ method, which finds the managed peer and calls its virtual member.
 * Invoker classes stand in for Java objects whose declared managed type is abstract or an
 * interface, and forward each abstract call back to Java.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Snapchat.Djinni {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='NativeObjectManager']"
	[global::Android.Runtime.Register ("com/snapchat/djinni/NativeObjectManager", DoNotGenerateAcw=true)]
	public partial class NativeObjectManager : Java.Lang.Object {
		/// <summary>
		/// Binds this managed type to the Java class by its slash-separated JNI name. Every member
		/// of the class shares this one instance to resolve the class handle and to look up static
		/// and instance methods.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/snapchat/djinni/NativeObjectManager", typeof (NativeObjectManager));

		/// <summary>
		/// Raw JNI handle of the Java class. `new` hides the base member of the same name. The
		/// handle is read from the shared peer members, so it is the same value on every call.
		/// </summary>
		internal static new nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the Java.Lang.Object base access to this class's method table, so base-class
		/// plumbing resolves members against this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The binding base compares the instance's runtime type against ThresholdType and
		/// ThresholdClass when choosing between virtual and non-virtual dispatch for a call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. `transfer` decides ownership: TransferLocalRef makes
		/// this wrapper own and release the handle, DoNotTransfer leaves it with the caller.
		/// </summary>
		protected NativeObjectManager (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='NativeObjectManager']/method[@name='register' and count(parameter)=3 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Class'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("register", "(Ljava/lang/Object;Ljava/lang/Class;J)V", "")]
		public unsafe static void Register (global::Java.Lang.Object o, global::Java.Lang.Class clazz, long nativeRef)
		{
			// Passes the wrappers' existing handles straight through without making new local
			// references, so the finally block only keeps the wrappers alive and deletes nothing.
			// A null argument becomes IntPtr.Zero, which Java sees as null.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((clazz == null) ? IntPtr.Zero : ((global::Java.Lang.Object) clazz).Handle);
				// nativeRef travels as a Java long ("J" in the signature), unchanged, so its full
				// 64-bit value reaches Java.
				__args [2] = new global::Java.Interop.JniArgumentValue (nativeRef);
				// The key is the Java method name plus its JNI signature. It must match the Java
				// declaration exactly or the lookup fails at run time; this key selects the
				// three-argument overload.
				_members.StaticMethods.InvokeVoidMethod ("register.(Ljava/lang/Object;Ljava/lang/Class;J)V", __args);
			} finally {
				// KeepAlive holds o and clazz reachable until the call has returned, so a
				// collection cannot finalize a wrapper and release its handle while Java is still
				// reading it.
				global::System.GC.KeepAlive (o);
				global::System.GC.KeepAlive (clazz);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='NativeObjectManager']/method[@name='register' and count(parameter)=2 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='long']]"
		[global::Android.Runtime.Register ("register", "(Ljava/lang/Object;J)V", "")]
		public unsafe static void Register (global::Java.Lang.Object o, long nativeRef)
		{
			// Same path as the three-argument overload, without the class argument. It is bound to
			// the separate "(Ljava/lang/Object;J)V" overload on the Java side.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((o == null) ? IntPtr.Zero : ((global::Java.Lang.Object) o).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (nativeRef);
				// The signature in the key differs from the other Register only by the missing
				// Class parameter, so the two calls reach different Java methods.
				_members.StaticMethods.InvokeVoidMethod ("register.(Ljava/lang/Object;J)V", __args);
			} finally {
				global::System.GC.KeepAlive (o);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='NativeObjectManager']/method[@name='stop' and count(parameter)=0]"
		[global::Android.Runtime.Register ("stop", "()V", "")]
		public unsafe static void Stop ()
		{
			// The Java method takes no parameters, so a null argument pointer is passed instead of
			// an array.
			_members.StaticMethods.InvokeVoidMethod ("stop.()V", null);
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='NativeObjectManager']/class[@name='Holder']"
		[global::Android.Runtime.Register ("com/snapchat/djinni/NativeObjectManager$Holder", DoNotGenerateAcw=true)]
		public partial class Holder : global::Java.Lang.Object {
			/// <summary>
			/// The nested Java class is named with "$", as in JVM binary names. A "." here would
			/// not resolve.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/snapchat/djinni/NativeObjectManager$Holder", typeof (Holder));

			internal static new nint class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Holder binds no Java methods. Managed code can only obtain it as a wrapper around a
			/// handle that is handed in.
			/// </summary>
			protected Holder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='NativeObjectManager']/class[@name='NativeObjectWrapper']"
		[global::Android.Runtime.Register ("com/snapchat/djinni/NativeObjectManager$NativeObjectWrapper", DoNotGenerateAcw=true)]
		public partial class NativeObjectWrapper : global::Java.Lang.Ref.PhantomReference {
			/// <summary>
			/// Peer members for the nested wrapper class. The managed base is the binding for
			/// java.lang.ref.PhantomReference, matching the Java inheritance.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/snapchat/djinni/NativeObjectManager$NativeObjectWrapper", typeof (NativeObjectWrapper));

			internal static new nint class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Only the handle-wrapping constructor exists, so instances come from Java rather than
			/// from managed construction.
			/// </summary>
			protected NativeObjectWrapper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}

namespace Com.Snapchat.Djinni {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']"
	[global::Android.Runtime.Register ("com/snapchat/djinni/Outcome", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"Result", "Error"})]
	public abstract partial class Outcome : global::Java.Lang.Object {
		// Peer members for the abstract Java class. OutcomeInvoker registers its own instance
		// against the same Java name.
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/snapchat/djinni/Outcome", typeof (Outcome));

		internal static new nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Outcome is abstract, so an Outcome received from Java with no managed subclass behind it
		// is wrapped as OutcomeInvoker through this constructor.
		protected Outcome (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/method[@name='errorOrNull' and count(parameter)=0]"
		[global::Android.Runtime.Register ("errorOrNull", "()Ljava/lang/Object;", "GetErrorOrNullHandler")]
		public virtual unsafe global::Java.Lang.Object? ErrorOrNull ()
		{
			// InvokeVirtualObjectMethod dispatches through Java, so a Java or managed override of
			// errorOrNull runs. The returned local reference is handed to GetObject with
			// TransferLocalRef, which makes the wrapper own it; a zero handle gives null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("errorOrNull.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Caches the delegate Java uses to reach a managed override of ErrorOrNull. It stays null
		// until the handler method first runs.
		static Delegate? cb_errorOrNull_ErrorOrNull_Ljava_lang_Object_;
#pragma warning disable 0169
		// Named in the Register attribute above. The runtime calls it when it registers native
		// methods for a managed subclass. It builds the delegate on first use and returns the
		// cached one after that.
		static Delegate GetErrorOrNullHandler ()
		{
			if (cb_errorOrNull_ErrorOrNull_Ljava_lang_Object_ == null)
				cb_errorOrNull_ErrorOrNull_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_ErrorOrNull);
			return cb_errorOrNull_ErrorOrNull_Ljava_lang_Object_;
		}

		// Entry point when Java calls errorOrNull on a managed subclass. The peer is looked up
		// with DoNotTransfer because the caller still owns native__this. The result goes back as a
		// fresh local reference, which Java then owns.
		static IntPtr n_ErrorOrNull (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Snapchat.Djinni.Outcome __this = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ErrorOrNull ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/method[@name='fromError' and count(parameter)=1 and parameter[1][@type='java.lang.Object' or @type='Error']]"
		[global::Android.Runtime.Register ("fromError", "(Ljava/lang/Object;)Lcom/snapchat/djinni/Outcome;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"Result", "Error"})]
		public unsafe static global::Com.Snapchat.Djinni.Outcome FromError (global::Java.Lang.Object error)
		{
			// ToLocalJniHandle makes a new local reference for the argument, so the finally block
			// must delete it. Without the delete, repeated calls could overflow the JNI local
			// reference table.
			var native_error = JNIEnv.ToLocalJniHandle (error);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_error);
				// Static call: no instance is passed, only the argument array.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromError.(Ljava/lang/Object;)Lcom/snapchat/djinni/Outcome;", __args);
				// The factory's returned local reference is owned by the new wrapper. The `!` only
				// silences the nullable warning and does not check for null.
				return global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_error);
				// KeepAlive runs after DeleteLocalRef so the managed error object is not finalized
				// mid-call.
				global::System.GC.KeepAlive (error);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/method[@name='fromResult' and count(parameter)=1 and parameter[1][@type='java.lang.Object' or @type='Result']]"
		[global::Android.Runtime.Register ("fromResult", "(Ljava/lang/Object;)Lcom/snapchat/djinni/Outcome;", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"Result", "Error"})]
		public unsafe static global::Com.Snapchat.Djinni.Outcome FromResult (global::Java.Lang.Object value)
		{
			// Mirrors FromError step for step, but calls the Java factory for the success case.
			var native_value = JNIEnv.ToLocalJniHandle (value);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("fromResult.(Ljava/lang/Object;)Lcom/snapchat/djinni/Outcome;", __args);
				// The wrapper type is chosen at run time. With no managed subclass registered, the
				// object comes back as OutcomeInvoker.
				return global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
				global::System.GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/method[@name='match' and count(parameter)=2 and parameter[1][@type='com.snapchat.djinni.Outcome.ResultHandler']]"
		[global::Android.Runtime.Register ("match", "(Lcom/snapchat/djinni/Outcome$ResultHandler;Lcom/snapchat/djinni/Outcome$ErrorHandler;)Ljava/lang/Object;", "GetMatch_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public abstract global::Java.Lang.Object? Match (global::Com.Snapchat.Djinni.Outcome.IResultHandler p0, global::Com.Snapchat.Djinni.Outcome.IErrorHandler p1);

		// Cached delegate for Java calls to match on a managed subclass. It is filled on first
		// request.
		static Delegate? cb_match_Match_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler__Ljava_lang_Object_;
#pragma warning disable 0169
		// Lazily creates the four-pointer delegate (env, this, two handlers) and reuses it on
		// later calls.
		static Delegate GetMatch_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler_Handler ()
		{
			if (cb_match_Match_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler__Ljava_lang_Object_ == null)
				cb_match_Match_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Match_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler_);
			return cb_match_Match_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler__Ljava_lang_Object_;
		}

		// Each handler handle is wrapped with DoNotTransfer. A Java handler that has no managed
		// peer is wrapped as the matching invoker class named in the interface's Register
		// attribute.
		static IntPtr n_Match_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Snapchat.Djinni.Outcome __this = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Snapchat.Djinni.Outcome.IResultHandler? p0 = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome.IResultHandler> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Snapchat.Djinni.Outcome.IErrorHandler? p1 = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome.IErrorHandler> (native_p1, JniHandleOwnership.DoNotTransfer)!;
			// The return value becomes a new local reference that Java takes ownership of when the
			// native method returns.
			var __ret = JNIEnv.ToLocalJniHandle (__this.Match (p0, p1));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/method[@name='resultOr' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register ("resultOr", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetResultOr_Ljava_lang_Object_Handler")]
		public virtual unsafe global::Java.Lang.Object ResultOr (global::Java.Lang.Object defaultResult)
		{
			// Same local-reference discipline as FromResult: create a reference for the default,
			// call, then delete it in finally.
			var native_defaultResult = JNIEnv.ToLocalJniHandle (defaultResult);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_defaultResult);
				// Virtual dispatch means a Java subclass's resultOr decides whether the stored
				// result or the default is returned.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("resultOr.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_defaultResult);
				global::System.GC.KeepAlive (defaultResult);
			}
		}

		// Delegate cache for Java calls into a managed ResultOr override.
		static Delegate? cb_resultOr_ResultOr_Ljava_lang_Object__Ljava_lang_Object_;
#pragma warning disable 0169
		static Delegate GetResultOr_Ljava_lang_Object_Handler ()
		{
			if (cb_resultOr_ResultOr_Ljava_lang_Object__Ljava_lang_Object_ == null)
				cb_resultOr_ResultOr_Ljava_lang_Object__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_ResultOr_Ljava_lang_Object_);
			return cb_resultOr_ResultOr_Ljava_lang_Object__Ljava_lang_Object_;
		}

		// Wraps both this and the default without taking ownership, then returns the override's
		// result to Java as a new local reference.
		static IntPtr n_ResultOr_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_defaultResult)
		{
			global::Com.Snapchat.Djinni.Outcome __this = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The `!` does not turn a Java null into an object. A null default reaches the
			// override as null.
			global::Java.Lang.Object? defaultResult = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_defaultResult, JniHandleOwnership.DoNotTransfer)!;
			var __ret = JNIEnv.ToLocalJniHandle (__this.ResultOr (defaultResult));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/interface[@name='ErrorHandler']"
		[Register ("com/snapchat/djinni/Outcome$ErrorHandler", "", "Com.Snapchat.Djinni.Outcome/IErrorHandlerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R", "Error"})]
		public partial interface IErrorHandler : global::Android.Runtime.IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/interface[@name='ErrorHandler']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='java.lang.Object' or @type='Error']]"
			[global::Android.Runtime.Register ("apply", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Handler:Com.Snapchat.Djinni.Outcome/IErrorHandlerInvoker, SellaTra")]
			global::Java.Lang.Object? Apply (global::Java.Lang.Object p0);

		}
		[global::Android.Runtime.Register ("com/snapchat/djinni/Outcome$ErrorHandler", DoNotGenerateAcw=true)]
		internal class IErrorHandlerInvoker : global::Java.Lang.Object, IErrorHandler {
			/// <summary>
			/// Peer members keyed to the Java interface, so method lookups resolve against the
			/// interface's declared apply.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members_com_snapchat_djinni_Outcome_ErrorHandler = new XAPeerMembers ("com/snapchat/djinni/Outcome$ErrorHandler", typeof (IErrorHandlerInvoker));

			static IntPtr java_class_ref {
				get { return _members_com_snapchat_djinni_Outcome_ErrorHandler.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_com_snapchat_djinni_Outcome_ErrorHandler; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members_com_snapchat_djinni_Outcome_ErrorHandler.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members_com_snapchat_djinni_Outcome_ErrorHandler.ManagedPeerType; }
			}

			/// <summary>
			/// Public so the runtime can construct the invoker from a raw handle while wrapping
			/// interface-typed values.
			/// </summary>
			public IErrorHandlerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			static Delegate? cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_;
#pragma warning disable 0169
			/// <summary>
			/// Registered through the interface's Register attribute, which names this invoker type
			/// as the holder of the handler method.
			/// </summary>
			static Delegate GetApply_Ljava_lang_Object_Handler ()
			{
				if (cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_ == null)
					cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Apply_Ljava_lang_Object_);
				return cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_;
			}

			/// <summary>
			/// Runs when Java calls apply on a managed implementation. It looks up the implementer
			/// and argument without taking ownership and returns the result as a new local
			/// reference.
			/// </summary>
			static IntPtr n_Apply_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Snapchat.Djinni.Outcome.IErrorHandler __this = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome.IErrorHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var __ret = JNIEnv.ToLocalJniHandle (__this.Apply (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Forwards Apply to the Java implementation behind this handle.
			/// </summary>
			public unsafe global::Java.Lang.Object? Apply (global::Java.Lang.Object p0)
			{
				// A new local reference is created for the argument and deleted in finally, on
				// both success and failure.
				var native_p0 = JNIEnv.ToLocalJniHandle (p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					// InvokeAbstractObjectMethod is used because an interface method has no Java
					// body of its own; the call always dispatches to the implementing object.
					var __rm = _members_com_snapchat_djinni_Outcome_ErrorHandler.InstanceMethods.InvokeAbstractObjectMethod ("apply.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p0);
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/interface[@name='ResultHandler']"
		[Register ("com/snapchat/djinni/Outcome$ResultHandler", "", "Com.Snapchat.Djinni.Outcome/IResultHandlerInvoker")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R", "Result"})]
		public partial interface IResultHandler : global::Android.Runtime.IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/interface[@name='ResultHandler']/method[@name='apply' and count(parameter)=1 and parameter[1][@type='java.lang.Object' or @type='Result']]"
			[global::Android.Runtime.Register ("apply", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetApply_Ljava_lang_Object_Handler:Com.Snapchat.Djinni.Outcome/IResultHandlerInvoker, SellaTra")]
			global::Java.Lang.Object? Apply (global::Java.Lang.Object p0);

		}
		// Same pattern as IErrorHandlerInvoker, for Java objects implementing ResultHandler.
		[global::Android.Runtime.Register ("com/snapchat/djinni/Outcome$ResultHandler", DoNotGenerateAcw=true)]
		internal class IResultHandlerInvoker : global::Java.Lang.Object, IResultHandler {
			/// <summary>
			/// Keyed to the ResultHandler interface. Its apply signature is the same as
			/// ErrorHandler's, but lookups stay separate because the class differs.
			/// </summary>
			static readonly Java.Interop.JniPeerMembers _members_com_snapchat_djinni_Outcome_ResultHandler = new XAPeerMembers ("com/snapchat/djinni/Outcome$ResultHandler", typeof (IResultHandlerInvoker));

			static IntPtr java_class_ref {
				get { return _members_com_snapchat_djinni_Outcome_ResultHandler.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members_com_snapchat_djinni_Outcome_ResultHandler; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members_com_snapchat_djinni_Outcome_ResultHandler.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members_com_snapchat_djinni_Outcome_ResultHandler.ManagedPeerType; }
			}

			public IResultHandlerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
			{
			}

			static Delegate? cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetApply_Ljava_lang_Object_Handler ()
			{
				if (cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_ == null)
					cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Apply_Ljava_lang_Object_);
				return cb_apply_Apply_Ljava_lang_Object__Ljava_lang_Object_;
			}

			/// <summary>
			/// Same flow as the ErrorHandler entry point, but it calls the ResultHandler
			/// implementation.
			/// </summary>
			static IntPtr n_Apply_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Snapchat.Djinni.Outcome.IResultHandler __this = global::Java.Lang.Object.GetObject<global::Com.Snapchat.Djinni.Outcome.IResultHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Java.Lang.Object? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_p0, JniHandleOwnership.DoNotTransfer)!;
				var __ret = JNIEnv.ToLocalJniHandle (__this.Apply (p0));
				return __ret;
			}
#pragma warning restore 0169

			/// <summary>
			/// Marshals the argument as a new local reference, invokes the Java apply, and takes
			/// ownership of the result.
			/// </summary>
			public unsafe global::Java.Lang.Object? Apply (global::Java.Lang.Object p0)
			{
				var native_p0 = JNIEnv.ToLocalJniHandle (p0);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_p0);
					var __rm = _members_com_snapchat_djinni_Outcome_ResultHandler.InstanceMethods.InvokeAbstractObjectMethod ("apply.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
					global::System.GC.KeepAlive (p0);
				}
			}

		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']"
	[global::Android.Runtime.Register ("com/snapchat/djinni/Outcome", DoNotGenerateAcw=true)]
	internal partial class OutcomeInvoker : global::Com.Snapchat.Djinni.Outcome {

		/// <summary>
		/// Created by the runtime whenever a Java Outcome instance has no managed subclass peer.
		/// </summary>
		public OutcomeInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate peer-members instance for the same Java class, typed to the invoker so
		/// ManagedPeerType reports OutcomeInvoker.
		/// </summary>
		static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/snapchat/djinni/Outcome", typeof (OutcomeInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass is not overridden, so the value inherited from Outcome is used.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.snapchat.djinni']/class[@name='Outcome']/method[@name='match' and count(parameter)=2 and parameter[1][@type='com.snapchat.djinni.Outcome.ResultHandler']]"
		[global::Android.Runtime.Register ("match", "(Lcom/snapchat/djinni/Outcome$ResultHandler;Lcom/snapchat/djinni/Outcome$ErrorHandler;)Ljava/lang/Object;", "GetMatch_Lcom_snapchat_djinni_Outcome_ResultHandler_Lcom_snapchat_djinni_Outcome_ErrorHandler_Handler")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"R"})]
		public override unsafe global::Java.Lang.Object? Match (global::Com.Snapchat.Djinni.Outcome.IResultHandler p0, global::Com.Snapchat.Djinni.Outcome.IErrorHandler p1)
		{
			// Handlers are passed by their existing handles with no new local references. A null
			// handler becomes Java null, and nothing needs deleting afterward.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				// Abstract dispatch sends the call to the concrete Java subclass's match, which
				// decides whether p0 or p1 is applied.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("match.(Lcom/snapchat/djinni/Outcome$ResultHandler;Lcom/snapchat/djinni/Outcome$ErrorHandler;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps both handler wrappers reachable until Java has finished using their
				// handles.
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

	}
}
