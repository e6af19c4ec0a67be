/*
 * Makes a set of Java loader, enum, factory-holder and feedback-emitter types usable from .NET by
 * wrapping each Java object in a managed peer and sending every member call through JNI. Each type
 * keeps a static JniPeerMembers table for its Java class. A member looks up a method or field id
 * by name and JNI signature, passes its arguments as JNI values and wraps the returned local
 * reference in a managed object. The invoker class works in both directions: its instance members
 * call into Java, while its static n_ methods, reached through cached delegates, let Java call a
 * managed implementation of the loader interface. Managed arguments are kept reachable until each
 * Java call has returned.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Init {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LibraryLoaderInternal']"
	[global::Android.Runtime.Register ("mono/internal/com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal' type. This class will be removed in a future release.")]
	public abstract partial class LibraryLoaderInternal : global::Java.Lang.Object {

		/// <summary>
		/// The internal constructor means only this assembly can derive from the class, and the
		/// Obsolete attribute points callers to the interface of the same Java name.
		/// </summary>
		internal LibraryLoaderInternal ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/interface[@name='LibraryLoaderInternal']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternalInvoker")]
	public partial interface ILibraryLoaderInternal : global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoader, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Member table for the Java interface itself; the final true marks it as an interface
		/// type.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal", typeof (ILibraryLoaderInternal), true);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/interface[@name='LibraryLoaderInternal']/method[@name='getLoadingFailed' and count(parameter)=0]"
		bool LoadingFailed {
			// The connector string names the static handler on the invoker class. The runtime asks
			// that handler for the native callback when Java calls this getter on a managed
			// implementation.
			[global::Android.Runtime.Register ("getLoadingFailed", "()Z", "GetGetLoadingFailedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternalInvoker, SellaTra")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/interface[@name='LibraryLoaderInternal']/method[@name='loadLibsIfNeeded' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[global::Android.Runtime.Register ("loadLibsIfNeeded", "([Ljava/lang/String;)Z", "GetLoadLibsIfNeeded_arrayLjava_lang_String_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternalInvoker, SellaTra")]
		bool LoadLibsIfNeeded (params string[] soLibNames);

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LibraryLoaderInternal.Companion']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Member table for the Java Companion class; every call on a Companion instance
			/// resolves its ids here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal$Companion", typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal.Companion));

			/// <summary>
			/// Raw JNI class handle of the companion type, read from the member table on each
			/// access.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Base-class member lookups use this table, so they resolve against the Companion
			/// class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// The threshold class and type tell the Java.Lang.Object base which Java class this
			/// wrapper maps to; the base uses them when choosing between virtual and non-virtual
			/// dispatch.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java reference; transfer decides whether the wrapper takes
			/// ownership of the reference and later releases it.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LibraryLoaderInternal.Companion']/method[@name='getOrCreateInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("getOrCreateInstance", "(Landroid/content/Context;)Lcom/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal;", "")]
			public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal? GetOrCreateInstance (global::Android.Content.Context? context)
			{
				// The id key is the Java method name followed by its JNI signature: it takes one
				// Context and returns the loader interface.
				const string __id = "getOrCreateInstance.(Landroid/content/Context;)Lcom/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal;";
				try {
					// One stack-allocated argument slot. It lasts only for this call, so nothing
					// has to be freed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null context goes to Java as a null reference (IntPtr.Zero). Otherwise the
					// peer's existing handle is passed and no new reference is made.
					__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Non-virtual call on this companion instance; the result comes back as a JNI
					// local reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// TransferLocalRef hands the local reference to the wrapper, which releases
					// it. If no managed peer exists yet, the object is wrapped through the
					// interface's registered invoker type.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the context peer reachable until the Java call returns, so its handle
					// cannot be collected while Java is still using it.
					GC.KeepAlive (context);
				}
			}

		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LibraryLoaderInternal']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal", DoNotGenerateAcw=true)]
	internal partial class ILibraryLoaderInternalInvoker : global::Java.Lang.Object, ILibraryLoaderInternal {

		/// <summary>
		/// Callback delegates, one per Java method. Each is built the first time its Get...Handler
		/// method is asked for it and then reused.
		/// </summary>
		static Delegate? cb_getLoadingFailed_GetLoadingFailed_Z;
		static Delegate? cb_loadLibsIfNeeded_LoadLibsIfNeeded_arrayLjava_lang_String__Z;
		static Delegate? cb_getLoadedLibs_GetLoadedLibs_Ljava_util_Map_;
		static Delegate? cb_getWorkaroundApplied_GetWorkaroundApplied_Z;
		static Delegate? cb_buildLogs_BuildLogs_Ljava_lang_String_;
		static Delegate? cb_clearLogs_ClearLogs_V;
#pragma warning disable 0169

		/// <summary>
		/// These handlers are only reached by name through Register connector strings, which is why
		/// the unused-field warning is switched off around them.
		/// </summary>
		static Delegate GetGetLoadingFailedHandler ()
		{
			// Lazy creation: the first request wraps n_GetLoadingFailed, and later requests return
			// the same delegate.
			if (cb_getLoadingFailed_GetLoadingFailed_Z == null)
				cb_getLoadingFailed_GetLoadingFailed_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetLoadingFailed);
			return cb_getLoadingFailed_GetLoadingFailed_Z;
		}

		/// <summary>
		/// Entry point when Java calls getLoadingFailed on a managed implementation. native__this
		/// is borrowed from the JNI caller, so DoNotTransfer leaves that reference alone.
		/// </summary>
		static bool n_GetLoadingFailed (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed implementation's answer is returned to Java as a JNI boolean.
			return __this.LoadingFailed;
		}

		public unsafe bool LoadingFailed {
			get {
				const string __id = "getLoadingFailed.()Z";
				// Virtual call on the Java object. There are no arguments, so null is passed for
				// the argument pointer.
				bool __rm = _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for loadLibsIfNeeded, following the same pattern
		/// as the other handlers.
		/// </summary>
		static Delegate GetLoadLibsIfNeeded_arrayLjava_lang_String_Handler ()
		{
			if (cb_loadLibsIfNeeded_LoadLibsIfNeeded_arrayLjava_lang_String__Z == null)
				cb_loadLibsIfNeeded_LoadLibsIfNeeded_arrayLjava_lang_String__Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_LoadLibsIfNeeded_arrayLjava_lang_String_);
			return cb_loadLibsIfNeeded_LoadLibsIfNeeded_arrayLjava_lang_String__Z;
		}

		/// <summary>
		/// Java-to-managed path for loadLibsIfNeeded: the Java String[] is turned into a managed
		/// array before the managed method runs.
		/// </summary>
		static bool n_LoadLibsIfNeeded_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_soLibNames)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed string array. The Java reference stays
			// owned by the caller.
			string[]? soLibNames = (string[]?) JNIEnv.GetArray (native_soLibNames, JniHandleOwnership.DoNotTransfer, typeof (string));
			// A null array from Java is handed on as null.
			bool __result = __this.LoadLibsIfNeeded (soLibNames!);
			// After the call, changes the managed method made to array elements are written back
			// into the Java array, so the Java caller sees them. This step is skipped when there
			// was no array.
			if (soLibNames != null)
				JNIEnv.CopyArray (soLibNames, native_soLibNames);
			return __result;
		}

		public unsafe bool LoadLibsIfNeeded (params string[] soLibNames)
		{
			const string __id = "loadLibsIfNeeded.([Ljava/lang/String;)Z";
			// Copies the managed names into a new Java String[] held as a local reference.
			var native_soLibNames = JNIEnv.NewArray (soLibNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_soLibNames);
				// Resolved through the LibraryLoaderInternal table, because loadLibsIfNeeded is
				// declared on that Java type.
				bool __rm = _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Copies any element changes Java made back into the caller's array, then frees
				// the local reference. For example, if Java replaced element 0 of {"a","b"}, the
				// caller's array afterwards holds the new first value.
				if (soLibNames != null) {
					JNIEnv.CopyArray (native_soLibNames, soLibNames);
					JNIEnv.DeleteLocalRef (native_soLibNames);
				}
				// Keeps the managed array reachable until the Java call and the copy-back have
				// both finished.
				GC.KeepAlive (soLibNames);
			}
		}

		/// <summary>
		/// Handler for getLoadedLibs. This member belongs to the parent loader interface, not to
		/// LibraryLoaderInternal.
		/// </summary>
		static Delegate GetGetLoadedLibsHandler ()
		{
			if (cb_getLoadedLibs_GetLoadedLibs_Ljava_util_Map_ == null)
				cb_getLoadedLibs_GetLoadedLibs_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLoadedLibs);
			return cb_getLoadedLibs_GetLoadedLibs_Ljava_util_Map_;
		}

		/// <summary>
		/// Java-to-managed path for getLoadedLibs; the managed dictionary has to become a Java Map
		/// before it is returned.
		/// </summary>
		static IntPtr n_GetLoadedLibs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed dictionary into a Java Map local reference, which becomes the
			// JNI return value owned by the caller.
			return JavaDictionary<string, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod>.ToLocalJniHandle (__this.LoadedLibs);
		}

		public unsafe global::System.Collections.Generic.IDictionary<string, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod> LoadedLibs {
			get {
				const string __id = "getLoadedLibs.()Ljava/util/Map;";
				// Resolved through the LibraryLoader table, not the LibraryLoaderInternal one,
				// because the property comes from the parent loader interface.
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoader.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Wraps the Java Map as a dictionary from library name to the LoadMethod used for
				// it, and takes over the local reference.
				return JavaDictionary<string, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for getWorkaroundApplied.
		/// </summary>
		static Delegate GetGetWorkaroundAppliedHandler ()
		{
			if (cb_getWorkaroundApplied_GetWorkaroundApplied_Z == null)
				cb_getWorkaroundApplied_GetWorkaroundApplied_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetWorkaroundApplied);
			return cb_getWorkaroundApplied_GetWorkaroundApplied_Z;
		}

		/// <summary>
		/// Reports the managed implementation's WorkaroundApplied flag back to Java as a boolean.
		/// </summary>
		static bool n_GetWorkaroundApplied (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.WorkaroundApplied;
		}

		public unsafe bool WorkaroundApplied {
			get {
				const string __id = "getWorkaroundApplied.()Z";
				// Also resolved on the LibraryLoader type, like the other parent-interface members
				// below.
				bool __rm = _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoader.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Lazily builds and caches the callback for buildLogs.
		/// </summary>
		static Delegate GetBuildLogsHandler ()
		{
			if (cb_buildLogs_BuildLogs_Ljava_lang_String_ == null)
				cb_buildLogs_BuildLogs_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_BuildLogs);
			return cb_buildLogs_BuildLogs_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the managed log text to Java as a new string local reference, owned by the JNI
		/// caller.
		/// </summary>
		static IntPtr n_BuildLogs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.BuildLogs ());
		}

		public unsafe string? BuildLogs ()
		{
			const string __id = "buildLogs.()Ljava/lang/String;";
			var __rm = _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoader.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Converts the Java string into a managed string and releases the local reference.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetClearLogsHandler ()
		{
			if (cb_clearLogs_ClearLogs_V == null)
				cb_clearLogs_ClearLogs_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearLogs);
			return cb_clearLogs_ClearLogs_V;
		}

		/// <summary>
		/// Void callback: it runs ClearLogs on the managed peer and returns nothing to Java.
		/// </summary>
		static void n_ClearLogs (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ClearLogs ();
		}

		public unsafe void ClearLogs ()
		{
			const string __id = "clearLogs.()V";
			// Void virtual call; the invoker holds no log state of its own.
			_members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoader.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}
#pragma warning restore 0169
		/// <summary>
		/// Two member tables keyed to this invoker. Members of the parent loader interface resolve
		/// against the LibraryLoader Java type, and LoadingFailed and LoadLibsIfNeeded resolve
		/// against LibraryLoaderInternal.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoader = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoader", typeof (ILibraryLoaderInternalInvoker));
		static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal", typeof (ILibraryLoaderInternalInvoker));

		/// <summary>
		/// JNI class handle of the LibraryLoaderInternal type.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The invoker reports the LibraryLoaderInternal table as its own, so base-class lookups
		/// use that class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members_com_evsanix_datacapture_core_internal_sdk_init_LibraryLoaderInternal.ManagedPeerType;
			}
		}

		/// <summary>
		/// GetObject calls this to wrap a Java object that implements the interface but has no
		/// managed peer yet.
		/// </summary>
		public ILibraryLoaderInternalInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

#pragma warning restore 649
	}
}

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Init {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/init/LoadMethod", DoNotGenerateAcw=true)]
	public sealed partial class LoadMethod : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']/field[@name='BY_SO_NAME']"
		[Register ("BY_SO_NAME")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod BySoName {
			// Each read fetches the Java static enum constant again and wraps the returned local
			// reference, which the wrapper takes over.
			get {
				// The field key is the constant's name plus its JNI type descriptor, which is the
				// LoadMethod class.
				const string __id = "BY_SO_NAME.Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']/field[@name='FROM_APK_EXTRACTION']"
		[Register ("FROM_APK_EXTRACTION")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod FromApkExtraction {
			get {
				// Same lookup as the other constants, reading the FROM_APK_EXTRACTION field.
				const string __id = "FROM_APK_EXTRACTION.Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']/field[@name='FROM_DIRECT_ARM64_LIB_FOLDER']"
		[Register ("FROM_DIRECT_ARM64_LIB_FOLDER")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod FromDirectArm64LibFolder {
			get {
				// Same lookup as the other constants, reading the FROM_DIRECT_ARM64_LIB_FOLDER
				// field.
				const string __id = "FROM_DIRECT_ARM64_LIB_FOLDER.Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']/field[@name='FROM_LOCAL_LIB_FOLDER']"
		[Register ("FROM_LOCAL_LIB_FOLDER")]
		public static global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod FromLocalLibFolder {
			get {
				// Same lookup as the other constants, reading the FROM_LOCAL_LIB_FOLDER field.
				const string __id = "FROM_LOCAL_LIB_FOLDER.Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Member table for the Java enum class; it serves both its static fields and its static
		/// methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/init/LoadMethod", typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod));

		/// <summary>
		/// Hides the Enum base's class_ref, so this type's class handle is the LoadMethod class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java enum constant; transfer decides who releases the reference.
		/// </summary>
		internal LoadMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;", "")]
		public static new unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod ValueOf (string? value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;";
			// Makes a Java string local reference for the name. The finally block releases it even
			// if valueOf throws.
			var native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// Static call to the Java enum's valueOf. Java throws IllegalArgumentException
				// when no constant has that name, and the error reaches .NET as a Java exception.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.init']/class[@name='LoadMethod']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod[] Values ()
		{
			const string __id = "values.()[Lcom/evsanix/datacapture/core/internal/sdk/init/LoadMethod;";
			// Java's values() returns a fresh array of every constant in declaration order. The
			// array is copied into a managed LoadMethod array and its local reference is released.
			return (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.LoadMethod));
		}

	}
}

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/class[@name='FeedbackEmitterFactoryHolder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactoryHolder", DoNotGenerateAcw=true)]
	public sealed partial class FeedbackEmitterFactoryHolder : global::Java.Lang.Object {

		/// <summary>
		/// Member table for the Java holder class that stores the feedback emitter factory.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactoryHolder", typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.FeedbackEmitterFactoryHolder));

		/// <summary>
		/// Raw JNI class handle of the holder type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java holder reference; transfer decides who releases it.
		/// </summary>
		internal FeedbackEmitterFactoryHolder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/class[@name='FeedbackEmitterFactoryHolder']/method[@name='getInstance' and count(parameter)=0]"
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterFactory? Instance {
			// The getter reads the holder's current factory from Java on every access, so a
			// factory set from the Java side is seen at once.
			[Register ("getInstance", "()Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactory;", "")]
			get {
				const string __id = "getInstance.()Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactory;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// A null Java reference comes back as null, which is why the property is nullable.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterFactory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// The setter replaces the factory stored on the Java holder with a non-virtual void
			// call.
			[Register ("setInstance", "(Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactory;)V", "")] set {
				const string __id = "setInstance.(Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitterFactory;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as a null Java reference; otherwise the factory peer's
					// own handle is passed.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the factory peer reachable until setInstance has returned.
					GC.KeepAlive (value);
				}
			}
		}

	}
}

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/class[@name='FeedbackEmitter']"
	[global::Android.Runtime.Register ("mono/internal/com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitter' type. This class will be removed in a future release.")]
	public abstract partial class FeedbackEmitter : global::Java.Lang.Object {

		/// <summary>
		/// The internal constructor means the class cannot be derived from outside this assembly,
		/// and the Obsolete attribute points callers to the interface.
		/// </summary>
		internal FeedbackEmitter ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/interface[@name='FeedbackEmitter']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterInvoker")]
	public partial interface IFeedbackEmitter : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// Member table for the emitter interface's Java type, with the final true marking it as an
		/// interface.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter", typeof (IFeedbackEmitter), true);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/interface[@name='FeedbackEmitter']/method[@name='emitAsync' and count(parameter)=0]"
		[global::Android.Runtime.Register ("emitAsync", "()V", "GetEmitAsyncHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterInvoker, SellaTra")]
		void EmitAsync ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/interface[@name='FeedbackEmitter']/method[@name='loadAsync' and count(parameter)=0]"
		[global::Android.Runtime.Register ("loadAsync", "()V", "GetLoadAsyncHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterInvoker, SellaTra")]
		void LoadAsync ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/interface[@name='FeedbackEmitter']/method[@name='releaseAsync' and count(parameter)=0]"
		[global::Android.Runtime.Register ("releaseAsync", "()V", "GetReleaseAsyncHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitterInvoker, SellaTra")]
		void ReleaseAsync ();

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/class[@name='FeedbackEmitter.Companion']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Member table for the emitter Companion class; CreateDefault resolves its method id
			/// here.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter$Companion", typeof (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitter.Companion));

			/// <summary>
			/// Raw JNI class handle of the emitter companion type.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}

			/// <summary>
			/// Threshold class and type map this wrapper to the Companion Java class for dispatch
			/// decisions in the base class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing companion reference; transfer decides who releases it.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.feedback']/class[@name='FeedbackEmitter.Companion']/method[@name='createDefault' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.core.common.feedback.Vibration'] and parameter[2][@type='com.evsanix.datacapture.core.common.feedback.Sound'] and parameter[3][@type='android.content.Context']]"
			[Register ("createDefault", "(Lcom/evsanix/datacapture/core/common/feedback/Vibration;Lcom/evsanix/datacapture/core/common/feedback/Sound;Landroid/content/Context;)Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter;", "")]
			public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitter CreateDefault (global::Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.VibrationProxy? vibration, global::Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.SoundProxy? sound, global::Android.Content.Context? context)
			{
				// The key names the Java parameter types Vibration, Sound and Context, which
				// VibrationProxy, SoundProxy and Context are passed as.
				const string __id = "createDefault.(Lcom/evsanix/datacapture/core/common/feedback/Vibration;Lcom/evsanix/datacapture/core/common/feedback/Sound;Landroid/content/Context;)Lcom/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter;";
				try {
					// Three argument slots in Java parameter order: vibration, sound, context.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// Each null argument is sent to Java as a null reference; what happens then is
					// decided by createDefault on the Java side.
					__args [0] = new JniArgumentValue (vibration == null ? IntPtr.Zero : ((global::Java.Lang.Object) vibration).Handle);
					__args [1] = new JniArgumentValue (sound == null ? IntPtr.Zero : ((global::Java.Lang.Object) sound).Handle);
					__args [2] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
					// Non-virtual call on the companion instance; the new emitter arrives as a
					// local reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// The wrapper takes over the local reference. The emitter is wrapped through
					// the interface's invoker when it has no managed peer yet.
					return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// All three argument peers stay reachable until createDefault has returned, so
					// their handles remain valid for the whole call.
					GC.KeepAlive (vibration);
					GC.KeepAlive (sound);
					GC.KeepAlive (context);
				}
			}

		}

	}
}
