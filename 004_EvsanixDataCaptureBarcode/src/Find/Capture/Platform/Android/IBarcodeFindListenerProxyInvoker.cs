/*
 * Lets managed code call a Java find-listener object, and lets Java call back into a managed
 * listener. Each of the four events (search started, paused, stopped and session updated) has two
 * parts. One is an outbound method that marshals its arguments and invokes the Java interface
 * method. The other is a static n_ callback, reached through a lazily created delegate. It finds
 * the managed peer for the Java this, wraps any argument without taking ownership, and calls the
 * matching managed method. Sets of found items cross as Java sets, and the session crosses as a
 * single object reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;


namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    [global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindListener", DoNotGenerateAcw=true)]
    internal class IBarcodeFindListenerProxyInvoker : Java.Lang.Object, IBarcodeFindListenerProxy
    {
		/// <summary>
		/// Handle of the Java listener interface, read from the shared peer table.
		/// </summary>
		static IntPtr java_class_ref {
			get => _members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get => _members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get => _members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.JniPeerType.PeerReference.Handle;
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get => _members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.ManagedPeerType;
		}

		/// <summary>
		/// Peer table keyed by the Java listener interface name. Every outbound call and threshold
		/// override goes through it.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/find/capture/BarcodeFindListener", typeof (IBarcodeFindListenerProxyInvoker));
		/// <summary>
		/// Wraps an existing Java listener reference. transfer decides whether this wrapper owns
		/// the handle.
		/// </summary>
		public IBarcodeFindListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Cached delegate for the paused callback. It is created on the first handler request and
		/// reused afterwards.
		/// </summary>
		static Delegate? cb_onSearchPaused_OnSearchPaused_Ljava_util_Set__V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the JNI-callable delegate the first time it is requested and returns the same
		/// instance on later calls.
		/// </summary>
		static Delegate GetOnSearchPaused_Ljava_util_Set_Handler ()
		{
			if (cb_onSearchPaused_OnSearchPaused_Ljava_util_Set__V == null)
				cb_onSearchPaused_OnSearchPaused_Ljava_util_Set__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSearchPaused_Ljava_util_Set_);

			return cb_onSearchPaused_OnSearchPaused_Ljava_util_Set__V;
		}

		static void n_OnSearchPaused_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foundItems)
		{
			// Finds the managed object for the Java this. DoNotTransfer leaves the reference with
			// the JNI caller, and the ! asserts the lookup is not null.
			var __this = Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The found-items set is wrapped without owning its handle, because the Java caller
			// still holds that reference during the call.
			var foundItems = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>.FromJniHandle (native_foundItems, JniHandleOwnership.DoNotTransfer);
			__this.OnSearchPaused (foundItems);
		}
#pragma warning restore 0169

		public unsafe void OnSearchPaused (global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>? foundItems)
		{
			// Converts the managed collection into a new local Java set reference. The finally
			// deletes it after the call, and KeepAlive keeps foundItems reachable until then.
			var native_foundItems = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>.ToLocalJniHandle (foundItems);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_foundItems);
				_members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.InstanceMethods.InvokeAbstractVoidMethod ("onSearchPaused.(Ljava/util/Set;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_foundItems);
				global::System.GC.KeepAlive (foundItems);
			}
		}

		/// <summary>
		/// Cached delegate for the started callback, filled on first request.
		/// </summary>
		static Delegate? cb_onSearchStarted_OnSearchStarted_V;
#pragma warning disable 0169
		static Delegate GetOnSearchStartedHandler ()
		{
			if (cb_onSearchStarted_OnSearchStarted_V == null)
				cb_onSearchStarted_OnSearchStarted_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSearchStarted);

			return cb_onSearchStarted_OnSearchStarted_V;
		}

		static void n_OnSearchStarted (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed listener for the Java this without taking the reference, then
			// forwards the event.
			var __this = Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSearchStarted ();
		}
#pragma warning restore 0169

		public unsafe void OnSearchStarted ()
		{
			// The Java method takes no arguments, so no argument buffer is allocated and null is
			// passed.
			_members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.InstanceMethods.InvokeAbstractVoidMethod ("onSearchStarted.()V", this, null);
		}

		/// <summary>
		/// Cached delegate for the stopped callback, filled on first request.
		/// </summary>
		static Delegate? cb_onSearchStopped_OnSearchStopped_Ljava_util_Set__V;
#pragma warning disable 0169
		static Delegate GetOnSearchStopped_Ljava_util_Set_Handler ()
		{
			if (cb_onSearchStopped_OnSearchStopped_Ljava_util_Set__V == null)
				cb_onSearchStopped_OnSearchStopped_Ljava_util_Set__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSearchStopped_Ljava_util_Set_);

			return cb_onSearchStopped_OnSearchStopped_Ljava_util_Set__V;
		}

		static void n_OnSearchStopped_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_foundItems)
		{
			var __this = Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wrapped the same way as in the paused path: the caller keeps ownership of the set
			// reference.
			var foundItems = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>.FromJniHandle (native_foundItems, JniHandleOwnership.DoNotTransfer);
			__this.OnSearchStopped (foundItems);
		}
#pragma warning restore 0169

		public unsafe void OnSearchStopped (global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>? foundItems)
		{
			// Marshaled the same way as OnSearchPaused. Only the Java method invoked is different.
			var native_foundItems = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>.ToLocalJniHandle (foundItems);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_foundItems);
				_members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.InstanceMethods.InvokeAbstractVoidMethod ("onSearchStopped.(Ljava/util/Set;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_foundItems);
				global::System.GC.KeepAlive (foundItems);
			}
		}

		/// <summary>
		/// Cached delegate for the session-updated callback, filled on first request.
		/// </summary>
		static Delegate? cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession__V;
#pragma warning disable 0169
		static Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession_Handler ()
		{
			if (cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession__V == null)
				cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession_);

			return cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession__V;
		}

		static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_find_capture_BarcodeFindSession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_session)
		{
			var __this = Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The session is resolved as the managed session-interface peer without taking
			// ownership. The ! asserts the result is not null.
			var session = Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindSession> (native_session, JniHandleOwnership.DoNotTransfer)!;
			__this.OnSessionUpdated (session);
		}
#pragma warning restore 0169

		public unsafe void OnSessionUpdated (global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindSession? session)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null session is sent as a Java null. Otherwise its existing handle is passed,
				// so there is no local reference to delete, and only KeepAlive is needed.
				__args [0] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((Java.Lang.Object) session).Handle);
				_members_com_evsanix_datacapture_barcode_find_capture_BarcodeFindListener.InstanceMethods.InvokeAbstractVoidMethod ("onSessionUpdated.(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSession;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (session);
			}
		}

	}
}
