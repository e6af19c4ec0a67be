/*
 * Wraps an existing Java object that implements the Java
 * BarcodePickAsyncMapperProductProviderCallback interface, so managed code can use it through
 * IBarcodePickAsyncMapperProductProviderCallbackProxy. Calls cross JNI in both directions.
 * ProductIdentifierForItems turns a managed string list into a Java list and calls the Java method
 * by its JNI signature. The static n_ method is the entry point for calls from Java: it rebuilds
 * managed objects from the raw handles and forwards them to the managed implementation.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
using Object = Java.Lang.Object;

namespace Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android;

/// <summary>
/// DoNotGenerateAcw stops the Android runtime from creating a Java wrapper class for this type,
/// because the type binds to the named Java interface instead.
/// </summary>
[global::Android.Runtime.Register("com/evsanix/datacapture/barcode/pick/data/BarcodePickAsyncMapperProductProviderCallback", DoNotGenerateAcw = true)]
internal class IBarcodePickAsyncMapperProductProviderCallbackProxyInvoker : 
        global::Java.Lang.Object, IBarcodePickAsyncMapperProductProviderCallbackProxy {
    /// <summary>
    /// Lookup table for the Java interface's class and methods, keyed by its JNI type name. Every
    /// property and call below resolves through it, so the name must match the Java type exactly.
    /// </summary>
    static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickAsyncMapperProductProviderCallback =
        new XAPeerMembers ("com/evsanix/datacapture/barcode/pick/data/BarcodePickAsyncMapperProductProviderCallback", typeof (IBarcodePickAsyncMapperProductProviderCallbackProxyInvoker));
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	static IntPtr java_class_ref {
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickAsyncMapperProductProviderCallback.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickAsyncMapperProductProviderCallback; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickAsyncMapperProductProviderCallback.JniPeerType.PeerReference.Handle; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get { return _members_com_evsanix_datacapture_barcode_pick_data_BarcodePickAsyncMapperProductProviderCallback.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps a Java reference the caller already holds; transfer decides whether this wrapper takes
	/// over that reference or leaves it with the caller.
	/// </summary>
	public IBarcodePickAsyncMapperProductProviderCallbackProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	static Delegate? cb_productIdentifierForItems_ProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V;
#pragma warning disable 0169

	/// <summary>
	/// Builds the entry-point delegate on the first request and returns the cached one after that;
	/// JNINativeWrapper adds the runtime's exception handling for calls arriving from Java.
	/// </summary>
	static Delegate GetProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback_Handler() {
		if (cb_productIdentifierForItems_ProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V == null)
			cb_productIdentifierForItems_ProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_ProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback_));
		return cb_productIdentifierForItems_ProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback__V;
	}

	static void n_ProductIdentifierForItems_Ljava_util_List_Lcom_evsanix_datacapture_barcode_pick_data_BarcodePickProductProviderCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_itemsData, IntPtr native__callback)
	{
		var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.IBarcodePickAsyncMapperProductProviderCallbackProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		// DoNotTransfer leaves these references with the JNI call frame, which releases them when
		// the call returns.
		var itemsData = global::Android.Runtime.JavaList<string>.FromJniHandle (native_itemsData, JniHandleOwnership.DoNotTransfer)!;
		var callback = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackProxy> (native__callback, JniHandleOwnership.DoNotTransfer);
		__this.ProductIdentifierForItems (itemsData, callback!);
	}
#pragma warning restore 0169

	public unsafe void ProductIdentifierForItems (global::System.Collections.Generic.IList<string> itemsData, global::Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackProxy? callback)
	{
		IntPtr native_itemsData = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (itemsData);
		try {
			// Two stack slots match the two parameters in the JNI signature; a null callback is
			// sent as a zero handle, which Java receives as null.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_itemsData);
			__args [1] = new JniArgumentValue ((callback is null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			_members_com_evsanix_datacapture_barcode_pick_data_BarcodePickAsyncMapperProductProviderCallback.InstanceMethods.InvokeAbstractVoidMethod ("productIdentifierForItems.(Ljava/util/List;Lcom/evsanix/datacapture/barcode/pick/data/BarcodePickProductProviderCallback;)V", this, __args);
		} finally {
			// The local reference to the Java list is freed even if the call throws, and KeepAlive
			// keeps the managed list and callback from being collected before the native call is
			// done with their Java peers.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_itemsData);
			global::System.GC.KeepAlive (itemsData);
			global::System.GC.KeepAlive (callback);
		}
	}

}
