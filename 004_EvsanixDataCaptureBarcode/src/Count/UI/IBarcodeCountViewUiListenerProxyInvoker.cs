/*
 * Adapts the Java BarcodeCountViewUiListener interface so that calls can cross between Java and
 * managed code in both directions. For each of the exit, list and single-scan button taps there
 * are three pieces. A lazily cached delegate wraps a static n_ entry point. That entry point
 * resolves the managed receiver and view from JNI handles and calls the managed interface method.
 * A public method packs a view handle and invokes the abstract Java method by name and signature.
 * All class handles and method lookups go through the single static _members table declared at the
 * end of the class.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener", DoNotGenerateAcw = true)]
	internal partial class IBarcodeCountViewUiListenerProxyInvoker : global::Java.Lang.Object, IBarcodeCountViewUiListenerProxy {

        /// <summary>
        /// One cached JNI delegate per button callback, static and so shared by every instance;
        /// each stays null until its Get...Handler method first runs.
        /// </summary>
        static Delegate? cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
        static Delegate? cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
        static Delegate? cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;

		/// <summary>
		/// JNI class handle of the Java listener interface, taken from the shared peer-members
		/// table.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Overridden so that instance method lookups resolve against the listener interface's
		/// method table, not java.lang.Object's.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener; }
		}

		/// <summary>
		/// Points at the same interface class as JniPeerMembers, so both overrides name one Java
		/// type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type registered for the interface in _members, here this invoker class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE1006:Naming Styles", Justification = "Using Xamarin.Android/Java naming convention.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener.ManagedPeerType; }
		}

		/// <summary>
		/// Hands the JNI handle straight to Java.Lang.Object; transfer decides whether the wrapper
		/// takes over, copies or leaves the reference.
		/// </summary>
		public IBarcodeCountViewUiListenerProxyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

        /// <summary>
        /// Creates the delegate on first request and returns the same cached instance on every
        /// later request.
        /// </summary>
        static Delegate GetOnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
		{
			if (cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
				cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_);
			return cb_onExitButtonTapped_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
		}

		/// <summary>
		/// Entry point for Java calling onExitButtonTapped. Both lookups use DoNotTransfer because
		/// the JNI local references belong to the caller's frame. The resolved receiver then gets
		/// the managed call.
		/// </summary>
		static void n_OnExitButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.IBarcodeCountViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A null native_view yields a null view, which is forwarded unchanged.
			var views = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnExitButtonTapped (views!);
		}

		/// <summary>
		/// Managed-to-Java direction: a null view is sent as IntPtr.Zero, so Java receives null.
		/// The abstract invocation lets Java's virtual dispatch pick the implementing class.
		/// </summary>
		public unsafe void OnExitButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView view)
        {
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener.InstanceMethods.InvokeAbstractVoidMethod ("onExitButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", this, __args);
			} finally {
				// Keeps view reachable until the Java call returns, so its handle is not released
				// while Java may still read it.
				GC.KeepAlive (view);
			}
		}
        
        /// <summary>
        /// Same lazy caching as the exit-button handler, for the list button.
        /// </summary>
        static Delegate GetOnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
		{
			if (cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
				cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_);
			return cb_onListButtonTapped_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
		}

		/// <summary>
		/// Entry point for Java calling onListButtonTapped; it resolves the peers and forwards them
		/// as the exit handler does.
		/// </summary>
		static void n_OnListButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.IBarcodeCountViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var views = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnListButtonTapped (views!);
		}

		/// <summary>
		/// Calls onListButtonTapped on the Java object, with null sent as a Java null.
		/// </summary>
		public unsafe void OnListButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView view)
        {
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener.InstanceMethods.InvokeAbstractVoidMethod ("onListButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", this, __args);
			} finally {
				GC.KeepAlive (view);
			}
		}
        
        /// <summary>
        /// Lazy cache for the single-scan button delegate.
        /// </summary>
        static Delegate GetOnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
		{
			if (cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
				cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_);
			return cb_onSingleScanButtonTapped_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
		}

		/// <summary>
		/// Entry point for onSingleScanButtonTapped; it resolves the peers and forwards them.
		/// </summary>
		static void n_OnSingleScanButtonTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.IBarcodeCountViewUiListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var views = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.OnSingleScanButtonTapped (views!);
		}

		/// <summary>
		/// Calls onSingleScanButtonTapped on the Java object; the finally block keeps view alive
		/// across the call.
		/// </summary>
		public unsafe void OnSingleScanButtonTapped (global::Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView view)
        {
            try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				_members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener.InstanceMethods.InvokeAbstractVoidMethod ("onSingleScanButtonTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", this, __args);
			} finally {
				GC.KeepAlive (view);
			}
		}
        
        /// <summary>
        /// Binds the Java interface name to this managed type once per type. Every handle and
        /// method lookup above depends on it.
        /// </summary>
        static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_count_ui_view_BarcodeCountViewUiListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener", typeof (IBarcodeCountViewUiListenerProxyInvoker));

	}
}
