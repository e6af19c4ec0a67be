/*
 * Exposes an existing Java BarcodePickProductProvider object to managed code as
 * IBarcodePickProductProviderProxy, with two methods bridged over JNI. _productIdentifierForItems
 * passes a list of item strings and a callback proxy to Java and returns nothing.
 * _productProviderImpl asks Java for its NativeProductProvider and wraps the returned reference as
 * a managed object. Each method also has a static n_ entry point that Java can call, which
 * rebuilds managed objects from raw handles and forwards them to the managed implementation. A
 * matching getter builds the delegate for that entry point once and then caches it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.Capture;
using Java.Interop;
using Object = Java.Lang.Object;

namespace Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android;

[global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/data/BarcodePickProductProvider", DoNotGenerateAcw = true)]
internal class IBarcodePickProductProviderProxyInvoker : 
        global::Java.Lang.Object, IBarcodePickProductProviderProxy {
    /// <summary>
    /// Member lookup table for the Java interface; the type name must match the Java class exactly,
    /// because every method and property here resolves through it.
    /// </summary>
    static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider =
        new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/data/BarcodePickProductProvider", typeof (IBarcodePickProductProviderProxyInvoker));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	static IntPtr java_class_ref {
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java reference the caller already has; transfer says whether this object takes over
	/// ownership of that reference.
	/// </summary>
	public IBarcodePickProductProviderProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb__productIdentifierForItems__productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V;
#pragma warning disable 0169

	/// <summary>
	/// Builds the entry-point delegate once and returns the cached instance on later requests, so
	/// every call from Java reuses the same wrapper.
	/// </summary>
	static Delegate Get_productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback_Handler() {
		if (cb__productIdentifierForItems__productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V == null)
			cb__productIdentifierForItems__productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n__productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback_));
		return cb__productIdentifierForItems__productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V;
	}

	static void n__productIdentifierForItems_Ljava_util_ArrayList_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_itemsData, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.IBarcodePickProductProviderProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// Handles are wrapped with DoNotTransfer because Java owns them for the duration of the
		// call; a null callback handle yields a null proxy, which is passed on as is.
		var itemsData = global::Android.Runtime.JavaList<string>.FromJniHandle (native_itemsData, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackProxy> (native__callback, JniHandleOwnership.DoNotTransfer);
		__this._productIdentifierForItems (itemsData, callback!);
	}
#pragma warning restore 0169

	public unsafe void _productIdentifierForItems (global::System.Collections.Generic.IList<string> itemsData, global::Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackProxy? callback)
	{
		IntPtr native_itemsData = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (itemsData);
		try {
			// The JNI signature on this call declares java/util/ArrayList rather than List, so the
			// Java side expects that concrete type. A null callback goes across as a zero handle.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_itemsData);
			__args [1] = new JniArgumentValue ((callback is null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider.InstanceMethods.InvokeAbstractVoidMethod ("_productIdentifierForItems.(Ljava/util/ArrayList;Lcom/evsanix/datacapture/barcode/pick/data/BarcodePickProductProviderCallback;)V", this, __args);
		} finally {
			// Frees the local reference even when the Java call throws, and keeps the managed list
			// and callback alive until the call is over, so their Java peers stay valid during the
			// call.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_itemsData);
			global::System.GC.KeepAlive (itemsData);
			global::System.GC.KeepAlive (callback);
		}
	}

	static Delegate? cb__productProviderImpl__productProviderImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_capture_NativeProductProvider_;
#pragma warning disable 0169

	static Delegate Get_productProviderImplHandler() {
		if (cb__productProviderImpl__productProviderImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_capture_NativeProductProvider_ == null)
			cb__productProviderImpl__productProviderImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_capture_NativeProductProvider_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n__productProviderImpl));
		return cb__productProviderImpl__productProviderImpl_Lcom_evsanix_datacapture_barcode_internal_module_pick_capture_NativeProductProvider_;
	}

	/// <summary>
	/// Entry point for Java calling into the managed implementation. The returned provider is
	/// turned into a new local reference, which JNI hands back to the Java caller as the method's
	/// return value.
	/// </summary>
	static IntPtr n__productProviderImpl (IntPtr jnienv, IntPtr native__this)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.IBarcodePickProductProviderProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		return JNIEnv.ToLocalJniHandle (__this._productProviderImpl ());
	}
#pragma warning restore 0169

	public unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.Capture.NativeProductProvider _productProviderImpl ()
	{
		const string __id = "_productProviderImpl.()Lcom/evsanix/datacapture/barcode/internal/module/pick/capture/NativeProductProvider;";
		try {
			// The method takes no arguments, so null replaces the argument array. TransferLocalRef
			// makes the wrapper take over the returned local reference and release it, so no
			// reference is left behind.
			var __rm = _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickProductProvider.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.Capture.NativeProductProvider> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
		}
	}

}
