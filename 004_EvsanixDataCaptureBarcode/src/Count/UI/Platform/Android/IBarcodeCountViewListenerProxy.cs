/*
 * Bridges a Java listener for a barcode-count view into .NET through JNI, in both directions. When
 * Java calls a listener method on an object backed by managed code, the runtime first gets a
 * delegate from one of the Get…Handler methods. That delegate's n_ method then turns the raw
 * handles into managed wrappers and calls the matching interface member. When managed code calls
 * an interface member that no implementation overrides, its default body forwards the call to the
 * Java object's own virtual method through the shared _members table. The nested DefaultImpls
 * class wraps a Java companion class whose static methods take the listener as an explicit first
 * argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Count.UI.Platform.Android
{
	/// <summary>
	/// Proxy interface for the Android class com.evsanix.datacapture.barcode.count.ui.view.BarcodeCountViewListener.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener", "", "Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxyInvoker")]
	internal interface IBarcodeCountViewListenerProxy : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// Method lookup table for the Java interface, shared by every default body below. Each
		/// __id string is resolved against it, and the final true argument registers the peer as an
		/// interface type. Without this table, none of the InstanceMethods calls could find their
		/// Java methods.
		/// </summary>
		private static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener", typeof (IBarcodeCountViewListenerProxy), true);

		/// <summary>
		/// Cached JNI callback delegates, one per Java listener method. Each stays null until its
		/// Get…Handler runs for the first time, and is then reused for every later request. These
		/// four delegates return a Brush reference to Java, so their marshal types end in L.
		/// </summary>
		private static Delegate cb_brushForAcceptedBarcode_BrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		private static Delegate cb_brushForRecognizedBarcode_BrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		private static Delegate cb_brushForRecognizedBarcodeNotInList_BrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		private static Delegate cb_brushForRejectedBarcode_BrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		/// <summary>
		/// The remaining delegates wrap listener methods that return void, so their marshal types
		/// end in V. They otherwise follow the same lazy caching as the brush delegates.
		/// </summary>
		private static Delegate cb_onAcceptedBarcodeTapped_OnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		/// <summary>
		/// This callback takes only the view after the JNI environment and the receiver, which
		/// matches the three pointer parameters of n_OnCaptureListCompleted.
		/// </summary>
		private static Delegate cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
		private static Delegate cb_onClusterTapped_OnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster__V;
		private static Delegate cb_onFilteredBarcodeTapped_OnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		private static Delegate cb_onRecognizedBarcodeNotInListTapped_OnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		private static Delegate cb_onRecognizedBarcodeTapped_OnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		private static Delegate cb_onRejectedBarcodeTapped_OnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;

		/// <summary>
		/// Connector named in the Register attribute of BrushForAcceptedBarcode. When a managed
		/// type implementing this interface is registered with Java, the runtime calls it to get
		/// the native entry point that Java invokes for brushForAcceptedBarcode.
		/// </summary>
		private static Delegate GetBrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// The delegate is created only on the first request. The static field also keeps it
			// reachable, so it cannot be garbage-collected while Java still holds the native
			// function pointer derived from it. JNINativeWrapper.CreateDelegate wraps
			// n_BrushForAcceptedBarcode… so that an exception thrown in managed code is passed
			// back across the JNI boundary instead of escaping into native frames.
			if (cb_brushForAcceptedBarcode_BrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ == null)
				cb_brushForAcceptedBarcode_BrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_L (n_BrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_brushForAcceptedBarcode_BrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		}

		/// <summary>
		/// Entry point that Java calls. The four IntPtr parameters are the JNI environment, the
		/// Java listener receiving the call, and the two object arguments. It resolves each handle
		/// to its managed wrapper, asks the managed listener for a brush, and hands the result back
		/// as a JNI reference.
		/// </summary>
		private static IntPtr n_BrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			// Finds the managed object behind the Java receiver. JNI owns this local reference for
			// the length of the call, so DoNotTransfer leaves releasing it to JNI rather than to
			// the wrapper.
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wrappers for the arguments are fetched the same way. A null Java argument comes
			// through as IntPtr.Zero, GetObject yields null for it, and the managed method
			// receives that null unchanged.
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the interface, so a managed override runs if there is one;
			// otherwise the default body below runs and calls back into Java. The returned brush
			// is turned into a fresh local reference, which Java takes over when the native method
			// returns.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BrushForAcceptedBarcode (view, trackedBarcode));
			return __ret;
		}

		/// <java-name>
		/// brushForAcceptedBarcode
		/// </java-name>
		[global::Android.Runtime.Register ("brushForAcceptedBarcode", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "GetBrushForAcceptedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForAcceptedBarcode (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// JNI lookup key made of the Java method name, a dot, and the exact descriptor of the
			// parameter and return types. It must match the Java declaration character for
			// character, or resolving it against _members fails at run time.
			const string __id = "brushForAcceptedBarcode.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			try {
				// The argument buffer for the JNI call lives on the stack and is sized for the two
				// parameters. It is valid only until this method returns, which is why the call is
				// made inside the same block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Only the raw handle is passed. A null wrapper becomes IntPtr.Zero, which Java
				// sees as null; the cast to Java.Lang.Object is needed because the parameter is
				// typed as a proxy class.
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Makes a virtual call on the Java peer of this, so whichever implementation the
				// Java object's class provides produces the brush.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef gives ownership of the local reference returned by Java to
				// GetObject, so the caller never has to delete it. A null Java result comes back
				// as a null BrushProxy.
				return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the argument wrappers alive until the Java call has finished. Without
				// this, they could be collected after their handles were read, and their Java
				// references could be released while the call was still running.
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for brushForRecognizedBarcode. It follows the same lazy creation and the same
		/// delegate-lifetime rule as the accepted-barcode connector above.
		/// </summary>
		private static Delegate GetBrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			if (cb_brushForRecognizedBarcode_BrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ == null)
				cb_brushForRecognizedBarcode_BrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_L (n_BrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_brushForRecognizedBarcode_BrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		}

		/// <summary>
		/// Marshals a Java call of brushForRecognizedBarcode into the managed member of the same
		/// name. It uses the same handle ownership as the accepted-barcode entry point:
		/// DoNotTransfer for the incoming references and a new local reference for the result.
		/// </summary>
		private static IntPtr n_BrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// The brush chosen by the managed listener, or the one from the default body if
			// nothing overrides it, goes back to Java as a new local reference.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BrushForRecognizedBarcode (view, trackedBarcode));
			return __ret;
		}

		/// <java-name>
		/// brushForRecognizedBarcode
		/// </java-name>
		[global::Android.Runtime.Register ("brushForRecognizedBarcode", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "GetBrushForRecognizedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForRecognizedBarcode (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// This descriptor differs from the accepted-barcode one only in the method name, so
			// both share the same argument layout and return handling.
			const string __id = "brushForRecognizedBarcode.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// The call is virtual on the Java peer. If the managed object implements the
				// listener itself, Java can route the call back into n_BrushForRecognizedBarcode….
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Both wrappers stay reachable until Java returns, for the same reason as in
				// BrushForAcceptedBarcode.
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for brushForRecognizedBarcodeNotInList, cached in the third brush delegate
		/// field with the same create-once rule.
		/// </summary>
		private static Delegate GetBrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			if (cb_brushForRecognizedBarcodeNotInList_BrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ == null)
				cb_brushForRecognizedBarcodeNotInList_BrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_L (n_BrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_brushForRecognizedBarcodeNotInList_BrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		}

		/// <summary>
		/// Native entry point for brushForRecognizedBarcodeNotInList. The receiver and arguments
		/// arrive as handles that JNI keeps owning, so none of the wrappers take them over.
		/// </summary>
		private static IntPtr n_BrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Returns whatever brush the managed implementation supplies for a recognized barcode
			// that is outside the list, converted into a local reference for Java.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BrushForRecognizedBarcodeNotInList (view, trackedBarcode));
			return __ret;
		}

		/// <java-name>
		/// brushForRecognizedBarcodeNotInList
		/// </java-name>
		[global::Android.Runtime.Register ("brushForRecognizedBarcodeNotInList", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "GetBrushForRecognizedBarcodeNotInList_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForRecognizedBarcodeNotInList (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// The descriptor names the same view and tracked-barcode parameter types as the other
			// brush methods; only the method name differs.
			const string __id = "brushForRecognizedBarcodeNotInList.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// The Java object's implementation is looked up by the descriptor above on every
				// call through the shared _members table.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the view and tracked barcode alive across the JNI call, since only their
				// handles were copied into the stack buffer.
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for brushForRejectedBarcode, the last of the four brush callbacks. The
		/// delegate is built once and returned from the cached field afterwards.
		/// </summary>
		private static Delegate GetBrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			if (cb_brushForRejectedBarcode_BrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ == null)
				cb_brushForRejectedBarcode_BrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_ = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_L (n_BrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_brushForRejectedBarcode_BrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__Lcom_evsanix_datacapture_core_ui_style_Brush_;
		}

		/// <summary>
		/// Native entry point for brushForRejectedBarcode. It resolves the receiver, view and
		/// tracked barcode, then asks the managed listener for a brush.
		/// </summary>
		private static IntPtr n_BrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// The managed result is handed to Java as a fresh local reference, as in the other
			// brush callbacks.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.BrushForRejectedBarcode (view, trackedBarcode));
			return __ret;
		}

		/// <java-name>
		/// brushForRejectedBarcode
		/// </java-name>
		[global::Android.Runtime.Register ("brushForRejectedBarcode", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "GetBrushForRejectedBarcode_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForRejectedBarcode (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// Lookup key for the rejected-barcode brush. Its parameter and return types must stay
			// in step with the Java declaration.
			const string __id = "brushForRejectedBarcode.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// A virtual object-returning call, like the other three brush methods; the Java
				// result is wrapped as a BrushProxy on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The arguments must outlive the JNI call, so they are kept alive in the finally
				// block, which runs even if the call throws.
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for onAcceptedBarcodeTapped, the first of the void callbacks. It builds a
		/// PPLL_V delegate because the Java method returns nothing.
		/// </summary>
		private static Delegate GetOnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// Lazily creates the delegate and keeps it in its static field. This prevents the
			// function pointer that Java holds from outliving the delegate.
			if (cb_onAcceptedBarcodeTapped_OnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V == null)
				cb_onAcceptedBarcodeTapped_OnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_V (n_OnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_onAcceptedBarcodeTapped_OnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		}

		/// <summary>
		/// Native entry point for onAcceptedBarcodeTapped. Like the brush entry points, it borrows
		/// JNI's references with DoNotTransfer, but it has no return value to convert.
		/// </summary>
		private static void n_OnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Routes the tap to the managed listener. If that listener has no override, the
			// default body below forwards the tap back to Java.
			__this.OnAcceptedBarcodeTapped (view, trackedBarcode);
		}

		/// <java-name>
		/// onAcceptedBarcodeTapped
		/// </java-name>
		[global::Android.Runtime.Register ("onAcceptedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "GetOnAcceptedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnAcceptedBarcodeTapped (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// Descriptor ending in V, so the call below must use a void invocation; an
			// object-returning invocation would not match this method.
			const string __id = "onAcceptedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
			try {
				// Two argument slots hold the view and the tapped tracked barcode.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// InvokeVirtualVoidMethod is used because the Java method returns void, so no
				// reference comes back to be wrapped or released.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the wrappers alive until the tap notification has reached Java.
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for onCaptureListCompleted, the only callback here whose Java method takes
		/// just the view.
		/// </summary>
		private static Delegate GetOnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler ()
		{
			// The delegate is created once with the single-argument marshal type and reused for
			// later requests.
			if (cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V == null)
				cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPL_V (n_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_));
			return cb_onCaptureListCompleted_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView__V;
		}

		/// <summary>
		/// Native entry point for onCaptureListCompleted. It receives only the JNI environment, the
		/// receiver and the view handle.
		/// </summary>
		private static void n_OnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			// Passes the resolved view to the managed listener. A null view handle arrives there
			// as null.
			__this.OnCaptureListCompleted (view);
		}

		/// <java-name>
		/// onCaptureListCompleted
		/// </java-name>
		[global::Android.Runtime.Register ("onCaptureListCompleted", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "GetOnCaptureListCompleted_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnCaptureListCompleted (BarcodeCountViewProxy view)
		{
			// The descriptor lists only the view parameter and a void return.
			const string __id = "onCaptureListCompleted.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
			try {
				// A one-slot buffer is enough, because the Java method takes only the view.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Void virtual call on the Java peer; nothing comes back to wrap.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Only the view has to be kept alive, as it is the only argument whose handle was
				// passed.
				global::System.GC.KeepAlive (view);
			}
		}

		/// <summary>
		/// Connector for onClusterTapped. Its second parameter is a cluster rather than a tracked
		/// barcode, but it uses the same two-argument void marshal type.
		/// </summary>
		private static Delegate GetOnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster_Handler ()
		{
			// The delegate is created lazily and cached, like the other connectors.
			if (cb_onClusterTapped_OnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster__V == null)
				cb_onClusterTapped_OnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_V (n_OnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster_));
			return cb_onClusterTapped_OnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster__V;
		}

		/// <summary>
		/// Native entry point for onClusterTapped. Its last handle refers to a cluster object
		/// instead of a tracked barcode.
		/// </summary>
		private static void n_OnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_cluster)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			// The second argument is wrapped as Cluster, not as a TrackedBarcodeProxy, to match
			// the Cluster type in the Java descriptor.
			var cluster = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Data.Platform.Android.Cluster> (native_cluster, JniHandleOwnership.DoNotTransfer);
			// Hands the view and the cluster to the managed listener's OnClusterTapped.
			__this.OnClusterTapped (view, cluster);
		}

		/// <java-name>
		/// onClusterTapped
		/// </java-name>
		[global::Android.Runtime.Register ("onClusterTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/data/Cluster;)V", "GetOnClusterTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_data_Cluster_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnClusterTapped (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Data.Platform.Android.Cluster cluster)
		{
			// The descriptor names the Cluster class for the second parameter, so a wrapper of
			// another type would not match at run time.
			const string __id = "onClusterTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/data/Cluster;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// A null cluster reaches Java as null, in the same way as the other arguments.
				__args [1] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
				// Void virtual call on the Java object behind this listener.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
				// The cluster wrapper stays alive alongside the view until the Java call returns.
				global::System.GC.KeepAlive (cluster);
			}
		}

		/// <summary>
		/// Connector for onFilteredBarcodeTapped, cached in its own delegate field.
		/// </summary>
		private static Delegate GetOnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// The delegate is built only when its field is still null, so repeated registrations
			// share one delegate.
			if (cb_onFilteredBarcodeTapped_OnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V == null)
				cb_onFilteredBarcodeTapped_OnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_V (n_OnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_onFilteredBarcodeTapped_OnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		}

		/// <summary>
		/// Native entry point for onFilteredBarcodeTapped. The barcode handle parameter is named
		/// native_filteredBarcode, but it refers to a tracked-barcode object.
		/// </summary>
		private static void n_OnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_filteredBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			// Although the argument is named filteredBarcode, it is a TrackedBarcode on the Java
			// side and is wrapped as TrackedBarcodeProxy.
			var filteredBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_filteredBarcode, JniHandleOwnership.DoNotTransfer);
			// Passes the filtered barcode to the managed listener, or to the default body if
			// nothing overrides it.
			__this.OnFilteredBarcodeTapped (view, filteredBarcode);
		}

		/// <java-name>
		/// onFilteredBarcodeTapped
		/// </java-name>
		[global::Android.Runtime.Register ("onFilteredBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "GetOnFilteredBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnFilteredBarcodeTapped (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy filteredBarcode)
		{
			// The descriptor's second parameter is the TrackedBarcode class, which matches the
			// proxy type of filteredBarcode.
			const string __id = "onFilteredBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The filtered barcode's handle fills the second slot; null becomes IntPtr.Zero.
				__args [1] = new JniArgumentValue ((filteredBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filteredBarcode).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
				// filteredBarcode is kept alive in the same way as the tracked-barcode arguments
				// of the other taps.
				global::System.GC.KeepAlive (filteredBarcode);
			}
		}

		/// <summary>
		/// Connector for onRecognizedBarcodeNotInListTapped, the tap counterpart of
		/// brushForRecognizedBarcodeNotInList.
		/// </summary>
		private static Delegate GetOnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// The delegate is created on the first request and cached afterwards.
			if (cb_onRecognizedBarcodeNotInListTapped_OnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V == null)
				cb_onRecognizedBarcodeNotInListTapped_OnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_V (n_OnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_onRecognizedBarcodeNotInListTapped_OnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		}

		/// <summary>
		/// Native entry point for onRecognizedBarcodeNotInListTapped. It resolves the receiver,
		/// view and tracked barcode without taking ownership of their references.
		/// </summary>
		private static void n_OnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Reports the tap to the managed listener; no value goes back to Java.
			__this.OnRecognizedBarcodeNotInListTapped (view, trackedBarcode);
		}

		/// <java-name>
		/// onRecognizedBarcodeNotInListTapped
		/// </java-name>
		[global::Android.Runtime.Register ("onRecognizedBarcodeNotInListTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "GetOnRecognizedBarcodeNotInListTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnRecognizedBarcodeNotInListTapped (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// The lookup key for this tap must match the Java method exactly, just as the other
			// keys must.
			const string __id = "onRecognizedBarcodeNotInListTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// The tracked barcode handle goes in the second slot; the order must follow the
				// descriptor's parameter order.
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Void virtual call on the Java peer.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
				// Both arguments are kept alive until the JNI call completes.
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for onRecognizedBarcodeTapped, cached in its own field like the others.
		/// </summary>
		private static Delegate GetOnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// Lazy creation: the first request builds the delegate and later ones reuse it.
			if (cb_onRecognizedBarcodeTapped_OnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V == null)
				cb_onRecognizedBarcodeTapped_OnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_V (n_OnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_onRecognizedBarcodeTapped_OnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		}

		/// <summary>
		/// Native entry point for onRecognizedBarcodeTapped. It follows the same
		/// resolve-then-dispatch steps as the other tap callbacks.
		/// </summary>
		private static void n_OnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Dispatches the tap to the managed implementation.
			__this.OnRecognizedBarcodeTapped (view, trackedBarcode);
		}

		/// <java-name>
		/// onRecognizedBarcodeTapped
		/// </java-name>
		[global::Android.Runtime.Register ("onRecognizedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "GetOnRecognizedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnRecognizedBarcodeTapped (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// Key naming onRecognizedBarcodeTapped with a view and a tracked barcode, returning
			// void.
			const string __id = "onRecognizedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// A null tracked barcode is passed to Java as null, not rejected.
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Void virtual call, so no result handling follows.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
				// The tracked barcode wrapper stays reachable until Java has returned.
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Connector for onRejectedBarcodeTapped, the last listener callback.
		/// </summary>
		private static Delegate GetOnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler ()
		{
			// The delegate is created once and kept in its static field for the life of the
			// process.
			if (cb_onRejectedBarcodeTapped_OnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V == null)
				cb_onRejectedBarcodeTapped_OnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V = JNINativeWrapper.CreateDelegate (new global::_JniMarshal_PPLL_V (n_OnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_));
			return cb_onRejectedBarcodeTapped_OnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode__V;
		}

		/// <summary>
		/// Native entry point for onRejectedBarcodeTapped. Incoming references stay owned by JNI.
		/// </summary>
		private static void n_OnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_trackedBarcode)
		{
			var __this = global::Java.Lang.Object.GetObject<IBarcodeCountViewListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var view = global::Java.Lang.Object.GetObject<BarcodeCountViewProxy> (native_view, JniHandleOwnership.DoNotTransfer);
			var trackedBarcode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy> (native_trackedBarcode, JniHandleOwnership.DoNotTransfer);
			// Hands the rejected barcode tap to the managed listener.
			__this.OnRejectedBarcodeTapped (view, trackedBarcode);
		}

		/// <java-name>
		/// onRejectedBarcodeTapped
		/// </java-name>
		[global::Android.Runtime.Register ("onRejectedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "GetOnRejectedBarcodeTapped_Lcom_evsanix_datacapture_barcode_count_ui_view_BarcodeCountView_Lcom_evsanix_datacapture_barcode_batch_data_TrackedBarcode_Handler:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy, BraleNia")]
		unsafe void OnRejectedBarcodeTapped (BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
		{
			// Lookup key for the rejected-barcode tap; it pairs with the brushForRejectedBarcode
			// descriptor except for the void return.
			const string __id = "onRejectedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				// Second slot: the tracked barcode handle, or IntPtr.Zero for null.
				__args [1] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
				// Void virtual call on the Java peer of this listener.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (view);
				// Keeps both argument wrappers alive through the call.
				global::System.GC.KeepAlive (trackedBarcode);
			}
		}

		/// <summary>
		/// Wraps the Java companion class BarcodeCountViewListener$DefaultImpls.
		/// DoNotGenerateAcw=true marks it as a wrapper over an existing Java class, not a managed
		/// type that Java must be able to create. Its static members take the listener as an
		/// explicit first argument, so each call runs the Java-side default body for that listener
		/// instead of dispatching virtually.
		/// </summary>
		[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener$DefaultImpls", DoNotGenerateAcw=true)]
		internal sealed class DefaultImpls : global::Java.Lang.Object {
			/// <summary>
			/// A separate lookup table bound to the companion class, so the static calls below
			/// resolve there and not on the listener interface.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener$DefaultImpls", typeof (DefaultImpls));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The same class handle as ThresholdClass, exposed statically so internal code can
			/// reach the Java class without an instance.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Wraps an existing Java instance. transfer states whether the wrapper takes over
			/// javaReference or leaves it with the caller.
			/// </summary>
			internal DefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <java-name>
			/// brushForAcceptedBarcode
			/// </java-name>
			[global::Android.Runtime.Register ("brushForAcceptedBarcode", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForAcceptedBarcode (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// This method is marked Obsolete, so any call site gets an obsolete warning. Its
				// descriptor has the listener interface as an extra first parameter, which is what
				// lets it be a static Java method rather than an interface method.
				const string __id = "brushForAcceptedBarcode.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
				try {
					// Three slots: the listener first, then the two arguments of the matching
					// interface method.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					// _this is passed like any other argument, so a null listener reaches Java as
					// null.
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// StaticMethods resolves the key against the companion class and calls it with
					// no receiver object.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					// The returned local reference is handed to GetObject, which wraps it and
					// releases it, as in the instance brush methods.
					return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// _this is kept alive too, since only its handle was copied into the argument
					// buffer.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// brushForRecognizedBarcode
			/// </java-name>
			[global::Android.Runtime.Register ("brushForRecognizedBarcode", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForRecognizedBarcode (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of brushForRecognizedBarcode; it is also Obsolete and also
				// takes the listener first.
				const string __id = "brushForRecognizedBarcode.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
				try {
					// Listener, view and tracked barcode, in descriptor order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Static object-returning call on the companion class.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// All three wrappers stay alive until the static call returns.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// brushForRecognizedBarcodeNotInList
			/// </java-name>
			[global::Android.Runtime.Register ("brushForRecognizedBarcodeNotInList", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForRecognizedBarcodeNotInList (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of brushForRecognizedBarcodeNotInList. Its descriptor has the
				// same three-parameter shape as the other static brush methods.
				const string __id = "brushForRecognizedBarcodeNotInList.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
				try {
					// The buffer holds the listener plus the two interface arguments.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Resolved on the companion class, so the Java default body runs for the given
					// listener.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps the listener, view and barcode alive across the JNI call.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// brushForRejectedBarcode
			/// </java-name>
			[global::Android.Runtime.Register ("brushForRejectedBarcode", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy BrushForRejectedBarcode (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of brushForRejectedBarcode, the last of the four static brush
				// methods.
				const string __id = "brushForRejectedBarcode.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)Lcom/evsanix/datacapture/core/ui/style/Brush;";
				try {
					// Three slots, filled in the same order as the descriptor lists the
					// parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Static object-returning call; the brush comes back as a local reference and
					// is wrapped on the next line.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
					return global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// The finally block keeps every argument alive even if the Java call throws.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// onAcceptedBarcodeTapped
			/// </java-name>
			[global::Android.Runtime.Register ("onAcceptedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnAcceptedBarcodeTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of onAcceptedBarcodeTapped. The V at the end of the
				// descriptor requires the void static invocation below.
				const string __id = "onAcceptedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
				try {
					// The listener comes first, then the view and the tapped barcode.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Void static call, so nothing is returned and no reference needs wrapping.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Keeps the three wrappers alive until the static call finishes.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// onCaptureListCompleted
			/// </java-name>
			[global::Android.Runtime.Register ("onCaptureListCompleted", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnCaptureListCompleted (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view)
			{
				// Static counterpart of onCaptureListCompleted, taking only the listener and the
				// view.
				const string __id = "onCaptureListCompleted.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;)V";
				try {
					// Two slots are enough, because the interface method has a single argument.
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// Void static call on the companion class.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					// Only the listener and the view need to be kept alive here.
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
				}
			}

			/// <java-name>
			/// onClusterTapped
			/// </java-name>
			[global::Android.Runtime.Register ("onClusterTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/data/Cluster;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnClusterTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Data.Platform.Android.Cluster cluster)
			{
				// Static counterpart of onClusterTapped. Its descriptor names the Cluster class as
				// the third parameter.
				const string __id = "onClusterTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/data/Cluster;)V";
				try {
					// Three slots: listener, view and cluster.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					// The cluster handle takes the third slot where the other taps put a tracked
					// barcode.
					__args [2] = new JniArgumentValue ((cluster == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cluster).Handle);
					// Void static call; the Java default body receives the listener explicitly.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					// The cluster wrapper is kept alive with the other two arguments.
					global::System.GC.KeepAlive (cluster);
				}
			}

			/// <java-name>
			/// onFilteredBarcodeTapped
			/// </java-name>
			[global::Android.Runtime.Register ("onFilteredBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnFilteredBarcodeTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy filteredBarcode)
			{
				// Static counterpart of onFilteredBarcodeTapped. filteredBarcode is a
				// TrackedBarcode in the descriptor.
				const string __id = "onFilteredBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
				try {
					// Listener, view and filtered barcode, in that order.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((filteredBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) filteredBarcode).Handle);
					// Void static call resolved on the companion class.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					// filteredBarcode stays reachable until Java has returned.
					global::System.GC.KeepAlive (filteredBarcode);
				}
			}

			/// <java-name>
			/// onRecognizedBarcodeNotInListTapped
			/// </java-name>
			[global::Android.Runtime.Register ("onRecognizedBarcodeNotInListTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnRecognizedBarcodeNotInListTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of onRecognizedBarcodeNotInListTapped, with the listener
				// prepended to the interface descriptor.
				const string __id = "onRecognizedBarcodeNotInListTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
				try {
					// The buffer size matches the three descriptor parameters.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Void static call on the companion class, with no receiver.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					// All three wrappers are kept alive through the call.
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// onRecognizedBarcodeTapped
			/// </java-name>
			[global::Android.Runtime.Register ("onRecognizedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnRecognizedBarcodeTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of onRecognizedBarcodeTapped.
				const string __id = "onRecognizedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
				try {
					// Listener first, then the view and the recognized barcode.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Void static call; no result comes back.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					// The argument wrappers stay alive until the call returns.
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}

			/// <java-name>
			/// onRejectedBarcodeTapped
			/// </java-name>
			[global::Android.Runtime.Register ("onRejectedBarcodeTapped", "(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V", "")]
			[global::System.Obsolete ("deprecated")]
			public static unsafe void OnRejectedBarcodeTapped (global::Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.IBarcodeCountViewListenerProxy _this, BarcodeCountViewProxy view, Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy trackedBarcode)
			{
				// Static counterpart of onRejectedBarcodeTapped, the last default body on the
				// companion class.
				const string __id = "onRejectedBarcodeTapped.(Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener;Lcom/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView;Lcom/evsanix/datacapture/barcode/batch/data/TrackedBarcode;)V";
				try {
					// Three slots: listener, view and rejected barcode.
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
					__args [2] = new JniArgumentValue ((trackedBarcode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) trackedBarcode).Handle);
					// Void static call resolved against the companion class's lookup table.
					_members.StaticMethods.InvokeVoidMethod (__id, __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (view);
					// Keeps the final argument alive until Java has finished with its handle.
					global::System.GC.KeepAlive (trackedBarcode);
				}
			}
		}
	}
}
