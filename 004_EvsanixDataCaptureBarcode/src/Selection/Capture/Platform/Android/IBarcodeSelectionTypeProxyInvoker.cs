/*
 * Wraps a Java object of the BarcodeSelectionType interface so .NET code can call its
 * selection-type and JSON methods, and supplies static callbacks so Java can call the same two
 * methods on a .NET implementation. Calls from .NET go through the shared peer-member table, which
 * invokes the Java method by name and JNI signature and turns the returned local reference into a
 * managed object or string. Calls from Java arrive at the n_ methods, which find the managed
 * object behind the Java handle and convert its result back into a JNI handle. Each callback
 * delegate is created on first request and then cached in a static field.
 */
using Android.Runtime;
using System;
using Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw binds this class to the existing Java type, so no Java wrapper class is
    /// emitted for it.
    /// </summary>
    [global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType", DoNotGenerateAcw = true)]
    internal class IBarcodeSelectionTypeProxyInvoker
        : global::Java.Lang.Object,  IBarcodeSelectionTypeProxy
    {
        /// <summary>
        /// Cached callback for Java calls to _selectionTypeImpl; stays null until
        /// Get_selectionTypeImplHandler first runs.
        /// </summary>
        static Delegate? cb__selectionTypeImpl__selectionTypeImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionType_;

        static IntPtr java_class_ref => _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType;

        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type to
        /// use when resolving members for this peer.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType.ManagedPeerType;

        /// <summary>
        /// Runs when the runtime wraps an existing Java handle; transfer decides whether this
        /// object takes ownership of that reference.
        /// </summary>
        public IBarcodeSelectionTypeProxyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
        : base (handle, transfer)
        {
        }

        static Delegate Get_selectionTypeImplHandler()
        {
            // Holding the delegate in a static field keeps it from being garbage-collected while
            // native code can still call it.
            if (cb__selectionTypeImpl__selectionTypeImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionType_ == null)
                cb__selectionTypeImpl__selectionTypeImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionType_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n__selectionTypeImpl);
            return cb__selectionTypeImpl__selectionTypeImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionType_;
        }

        static IntPtr n__selectionTypeImpl (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the this reference belongs to the JNI call frame, so the
            // wrapper must not release it.
            var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionTypeProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Java receives a fresh local reference to the returned object.
            return JNIEnv.ToLocalJniHandle (__this._selectionTypeImpl ());
        }

        public unsafe Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionType _selectionTypeImpl ()
        {
            // Method name plus JNI signature: no arguments, returns NativeSelectionType.
            const string __id = "_selectionTypeImpl.()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionType;";
            try {
                // Dispatches virtually on this Java instance; null means no arguments.
                var __rm = _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // TransferLocalRef hands the returned local reference to the wrapper, which
                // releases it.
                return global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        static Delegate GetToJsonHandler()
        {
            if (cb_toJson_ToJson_Ljava_lang_String_ == null)
                cb_toJson_ToJson_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToJson);
            return cb_toJson_ToJson_Ljava_lang_String_;
        }

        static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionTypeProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // Copies the managed string into a new Java string for the caller.
            return JNIEnv.NewString (__this.ToJson ());
        }

        /// <summary>
        /// Cached callback for Java calls to toJson, filled by GetToJsonHandler.
        /// </summary>
        static Delegate? cb_toJson_ToJson_Ljava_lang_String_;

        public unsafe string ToJson ()
        {
            const string __id = "toJson.()Ljava/lang/String;";
            try {
                var __rm = _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
                // Copies the Java string into a .NET string and releases the local reference.
                return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
            } finally {
            }
        }

        /// <summary>
        /// Single table, keyed by the JNI class name, that every instance call and both threshold
        /// properties read from.
        /// </summary>
        private static readonly Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionType =
            new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionType", typeof (IBarcodeSelectionTypeProxyInvoker));
    }
}
