/*
 * Wraps a Java object that implements the native annotation interface so managed code can call its
 * createView and update methods, and supplies the static callbacks JNI uses to route those same
 * Java calls into a managed IBarcodeArAnnotationProxy. In the managed-to-Java direction, each call
 * looks up a JNI signature string through the shared _members cache and invokes the abstract Java
 * method on this peer. In the Java-to-managed direction, a Get…Handler method builds and caches a
 * delegate over an n_ method. That n_ method resolves the managed object from the raw handle and
 * forwards the arguments.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android
{
    /// <summary>
    /// Binds this type to the Java interface name; DoNotGenerateAcw means no Java callable wrapper
    /// is produced for it.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotation", DoNotGenerateAcw = true)]
    internal class IBarcodeArAnnotationProxyInvoker : global::Java.Lang.Object, IBarcodeArAnnotationProxy
    {
        /// <summary>
        /// Shared JNI class lookup and method-ID cache for the Java type; every instance call and
        /// both threshold properties read from it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotation", typeof(IBarcodeArAnnotationProxyInvoker));

        /// <summary>
        /// Cached delegate for the createView callback, built on the first GetCreateViewHandler
        /// call and reused afterwards.
        /// </summary>
        static Delegate cb_createView_CreateView_Landroid_view_View_;

        /// <summary>
        /// Cached delegate for the update callback, filled lazily by the matching Get…Handler
        /// method.
        /// </summary>
        static Delegate cb_update_Update_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View__V;
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }
        /// <summary>
        /// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
        /// peer stands for when it resolves method calls.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
        /// <summary>
        /// Wraps an existing Java reference; transfer decides whether this object takes ownership
        /// of that reference and releases it later.
        /// </summary>
        public IBarcodeArAnnotationProxyInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        /// <summary>
        /// On a first call the delegate is created; later calls return the same cached instance.
        /// </summary>
        private static Delegate GetCreateViewHandler()
        {
            if (cb_createView_CreateView_Landroid_view_View_ == null)
                cb_createView_CreateView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_CreateView);
            return cb_createView_CreateView_Landroid_view_View_;
        }

        /// <summary>
        /// Entry point for Java calling createView on a managed implementation. DoNotTransfer is
        /// used because the Java caller still owns native__this. The returned view becomes a new
        /// local reference that is handed back to Java.
        /// </summary>
        static IntPtr n_CreateView(IntPtr jnienv, IntPtr native__this)
        {
            global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            return JNIEnv.ToLocalJniHandle(__this.CreateView());
        }
#pragma warning disable 0169
        public unsafe global::Android.Views.View CreateView()
        {
            const string __id = "createView.()Landroid/view/View;";
            // Passing null as arguments matches the parameterless Java signature.
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod(__id, this, null);
            // TransferLocalRef lets the returned wrapper take over and release the local reference
            // produced by the call.
            return global::Java.Lang.Object.GetObject<global::Android.Views.View>(__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
        }
#pragma warning restore 0169


        static Delegate GetUpdate_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View_Handler()
        {
            if (cb_update_Update_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View__V == null)
                cb_update_Update_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View__V = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLL_V)n_Update_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View_);
            return cb_update_Update_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View__V;
        }

        /// <summary>
        /// Entry point for Java calling update. Each handle is wrapped without taking ownership,
        /// because the references still belong to the Java caller.
        /// </summary>
        static void n_Update_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Lcom_evsanix_datacapture_core_common_geometry_Quadrilateral_Landroid_view_View_(IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeLocation, IntPtr native_highlightViewLocation, IntPtr native_view)
        {
            global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProxy __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.IBarcodeArAnnotationProxy>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral? barcodeLocation = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral>(native_barcodeLocation, JniHandleOwnership.DoNotTransfer)!;
            global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral? highlightViewLocation = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral>(native_highlightViewLocation, JniHandleOwnership.DoNotTransfer)!;
            // The view is read without the null-forgiving operator, so a Java null arrives as a
            // null View.
            global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View>(native_view, JniHandleOwnership.DoNotTransfer);
            __this.Update(barcodeLocation, highlightViewLocation, view);
        }
#pragma warning disable 0169

        /// <summary>
        /// Forwards to the Java update method. The three handles go into a stack-allocated argument
        /// array, and any null argument is sent as IntPtr.Zero, which Java sees as null.
        /// </summary>
        public unsafe void Update(global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral barcodeLocation, global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral highlightViewLocation, global::Android.Views.View view)
        {
            const string __id = "update.(Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;Landroid/view/View;)V";
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[3];
                __args[0] = new JniArgumentValue((barcodeLocation == null) ? IntPtr.Zero : ((global::Java.Lang.Object)barcodeLocation).Handle);
                __args[1] = new JniArgumentValue((highlightViewLocation == null) ? IntPtr.Zero : ((global::Java.Lang.Object)highlightViewLocation).Handle);
                __args[2] = new JniArgumentValue((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object)view).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod(__id, this, __args);
            }
            finally
            {
                // Keeps the managed wrappers reachable until the JNI call returns, so their
                // handles are not released while Java is still using them.
                global::System.GC.KeepAlive(barcodeLocation);
                global::System.GC.KeepAlive(highlightViewLocation);
                global::System.GC.KeepAlive(view);
            }
        }
#pragma warning restore 0169
    }
}
