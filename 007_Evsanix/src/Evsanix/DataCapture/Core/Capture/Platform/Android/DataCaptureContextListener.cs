/*
 * Connects a Java DataCaptureContextListener object to the managed
 * IDataCaptureContextListenerProxy interface in both directions. Each listener event has three
 * parts: a lazily built, statically cached delegate that wraps a static callback; that callback,
 * which turns raw JNI handles into managed wrappers and dispatches to the interface method; and a
 * public method that goes the other way, packing wrapper handles into a JNI argument array and
 * invoking the Java interface method. Every call goes through one static JniPeerMembers cache
 * keyed by the Java class name, which resolves methods from name-plus-signature strings.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Core.Capture.Platform.Android;

[global::Android.Runtime.Register ("com/evsanix/datacapture/core/capture/DataCaptureContextListener", DoNotGenerateAcw=true)]
internal class IDataCaptureContextListenerProxyInvoker : Java.Lang.Object, IDataCaptureContextListenerProxy
{
    /// <summary>
    /// JNI class handle read from the member cache declared at the end of the class. Static field
    /// initializers run before any static member is used, so that cache is never null here.
    /// </summary>
    static IntPtr java_class_ref =>
        _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.JniPeerType.PeerReference.Handle;
    /// <summary>
    /// Points the base Java.Lang.Object at the listener's member cache, so instance calls made
    /// through the base resolve against the listener's Java class.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener;
    /// <summary>
    /// Class handle the binding base class treats as this peer's reference type when it dispatches
    /// calls. It comes from the same cache as JniPeerMembers, so the two always name the same Java
    /// class.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass =>
        _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.JniPeerType.PeerReference.Handle;
    /// <summary>
    /// Managed counterpart of ThresholdClass: this invoker type, as recorded when the member cache
    /// was built with typeof(IDataCaptureContextListenerProxyInvoker).
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType => _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.ManagedPeerType;

    /// <summary>
    /// Wraps an existing Java listener reference. The transfer value tells the base class whether
    /// this wrapper takes over the JNI reference it receives or leaves it with the caller.
    /// </summary>
    public IDataCaptureContextListenerProxyInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

    /// <summary>
    /// Holds the delegate once it is built, so every request gets the same instance. Because the
    /// field is static, the delegate stays reachable for the life of the type while native code may
    /// still hold a pointer to it.
    /// </summary>
    static Delegate? cb_onFrameSourceChanged_OnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_;
#pragma warning disable 0169
    /// <summary>
    /// Builds the delegate on the first call only. The cast picks the marshal delegate type whose
    /// shape (env, this, two object handles, no result) matches the static callback.
    /// JNINativeWrapper.CreateDelegate wraps it so that a managed exception goes through the
    /// runtime's exception handling instead of unwinding into native frames.
    /// </summary>
    static Delegate GetOnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_Handler ()
    {
        if (cb_onFrameSourceChanged_OnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_ == null)
            cb_onFrameSourceChanged_OnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_);
        return cb_onFrameSourceChanged_OnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_;
    }

    /// <summary>
    /// Entry point when Java calls onFrameSourceChanged. The IntPtrs are JNI references to the
    /// listener, the context and the new frame source. All are looked up with DoNotTransfer because
    /// the references belong to the calling JNI frame, and the wrappers must not release them.
    /// </summary>
    static void n_OnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext, IntPtr native_frameSource)
    {
        // Resolves the Java receiver to its managed IDataCaptureContextListenerProxy peer. Only
        // this lookup uses the overload that takes jnienv.
        var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var dataCaptureContext = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (native_dataCaptureContext, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        var frameSource = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy> (native_frameSource, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        // The null-forgiving operators add no runtime check. If Java passes null for either
        // argument, GetObject yields null and that null reaches the interface method unchanged.
        __this.OnFrameSourceChanged (dataCaptureContext!, frameSource!);
    }
#pragma warning restore 0169

    /// <summary>
    /// Managed-to-Java direction: forwards the event to the wrapped Java listener. A null argument
    /// is sent as a zero handle, which Java receives as null.
    /// </summary>
    public unsafe void OnFrameSourceChanged (Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource)
    {
        try {
            // The argument array lives on the stack only for this call, which is why the method is
            // unsafe. Its length must equal the number of parameters in the JNI signature below.
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
            __args [1] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
            // The id string is the Java method name, a dot, then its JNI signature. It must match
            // the Java interface exactly, or the method lookup fails at run time.
            // InvokeAbstractVoidMethod makes a virtual call, so the Java object's own
            // implementation runs.
            _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.InstanceMethods.InvokeAbstractVoidMethod ("onFrameSourceChanged.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/source/FrameSource;)V", this, __args);
        } finally {
            // Keeps the managed wrappers alive until the Java call returns. Without this, the GC
            // could finalize them once their handles had been copied into the argument array,
            // freeing references Java is still using.
            global::System.GC.KeepAlive (dataCaptureContext);
            global::System.GC.KeepAlive (frameSource);
        }
    }

    /// <summary>
    /// Same cache-once arrangement as for frame-source changes, applied to the mode-added callback.
    /// </summary>
    static Delegate? cb_onModeAdded_OnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_;
#pragma warning disable 0169
    static Delegate GetOnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_Handler ()
    {
        if (cb_onModeAdded_OnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_ == null)
            cb_onModeAdded_OnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_);
        return cb_onModeAdded_OnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_;
    }

    /// <summary>
    /// Java-to-managed path for onModeAdded. The mode handle is wrapped as IDataCaptureModeProxy,
    /// and neither wrapper takes ownership of the caller's references.
    /// </summary>
    static void n_OnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext, IntPtr native_dataCaptureMode)
    {
        var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var dataCaptureContext = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (native_dataCaptureContext, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        var dataCaptureMode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy> (native_dataCaptureMode, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.OnModeAdded (dataCaptureContext!, dataCaptureMode!);
    }
#pragma warning restore 0169

    /// <summary>
    /// Tells the Java listener that a mode was added. Argument packing, null handling and
    /// keep-alive work as in OnFrameSourceChanged.
    /// </summary>
    public unsafe void OnModeAdded (Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy dataCaptureMode)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
            __args [1] = new JniArgumentValue ((dataCaptureMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureMode).Handle);
            _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.InstanceMethods.InvokeAbstractVoidMethod ("onModeAdded.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (dataCaptureContext);
            global::System.GC.KeepAlive (dataCaptureMode);
        }
    }

    /// <summary>
    /// Cached delegate for the mode-removed callback. It has the same two-handle marshal shape as
    /// mode-added.
    /// </summary>
    static Delegate? cb_onModeRemoved_OnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_;
#pragma warning disable 0169
    static Delegate GetOnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_Handler ()
    {
        if (cb_onModeRemoved_OnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_ == null)
            cb_onModeRemoved_OnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_);
        return cb_onModeRemoved_OnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_;
    }

    /// <summary>
    /// Java-to-managed path for onModeRemoved. The wrapping matches onModeAdded, including the
    /// unchecked null pass-through.
    /// </summary>
    static void n_OnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext, IntPtr native_dataCaptureMode)
    {
        var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var dataCaptureContext = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (native_dataCaptureContext, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        var dataCaptureMode = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy> (native_dataCaptureMode, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.OnModeRemoved (dataCaptureContext!, dataCaptureMode!);
    }
#pragma warning restore 0169

    /// <summary>
    /// Forwards mode removal to the Java listener. The signature string differs from onModeAdded
    /// only in the method name.
    /// </summary>
    public unsafe void OnModeRemoved (Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy dataCaptureMode)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
            __args [1] = new JniArgumentValue ((dataCaptureMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureMode).Handle);
            _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.InstanceMethods.InvokeAbstractVoidMethod ("onModeRemoved.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (dataCaptureContext);
            global::System.GC.KeepAlive (dataCaptureMode);
        }
    }

    static Delegate? cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_;
#pragma warning disable 0169
    /// <summary>
    /// This event carries only the context, so the cast uses the narrower marshal type for (env,
    /// this, one object handle, no result).
    /// </summary>
    static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Handler ()
    {
        if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_ == null)
            cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_);
        return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_;
    }

    /// <summary>
    /// Receives the single context reference for onObservationStarted. The receiver and the context
    /// are looked up without taking ownership.
    /// </summary>
    static void n_OnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext)
    {
        var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var dataCaptureContext = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (native_dataCaptureContext, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.OnObservationStarted (dataCaptureContext!);
    }
#pragma warning restore 0169

    public unsafe void OnObservationStarted (Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext)
    {
        try {
            // One slot, matching the single context parameter in the signature.
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
            _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStarted.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (dataCaptureContext);
        }
    }

    static Delegate? cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_;
#pragma warning disable 0169
    /// <summary>
    /// Same lazy, one-argument delegate arrangement as for observation started.
    /// </summary>
    static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Handler ()
    {
        if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_ == null)
            cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_);
        return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_;
    }

    /// <summary>
    /// Java-to-managed path for onObservationStopped. It mirrors onObservationStarted.
    /// </summary>
    static void n_OnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext)
    {
        var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var dataCaptureContext = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (native_dataCaptureContext, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.OnObservationStopped (dataCaptureContext!);
    }
#pragma warning restore 0169

    /// <summary>
    /// Forwards observation stop to Java. The context is kept alive until the call returns.
    /// </summary>
    public unsafe void OnObservationStopped (Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
            _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.InstanceMethods.InvokeAbstractVoidMethod ("onObservationStopped.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (dataCaptureContext);
        }
    }

    static Delegate? cb_onStatusChanged_OnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_;
#pragma warning disable 0169
    /// <summary>
    /// Two-handle marshal shape again: the context plus the status object.
    /// </summary>
    static Delegate GetOnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_Handler ()
    {
        if (cb_onStatusChanged_OnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_ == null)
            cb_onStatusChanged_OnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_);
        return cb_onStatusChanged_OnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_;
    }

    /// <summary>
    /// Java-to-managed path for onStatusChanged. The status handle is wrapped as
    /// ContextStatusProxy, and a null status from Java arrives as null.
    /// </summary>
    static void n_OnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_ (IntPtr jnienv, IntPtr native__this, IntPtr native_dataCaptureContext, IntPtr native_contextStatus)
    {
        var __this = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
        var dataCaptureContext = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (native_dataCaptureContext, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        var contextStatus = global::Java.Lang.Object.GetObject<Evsanix.DataCapture.Core.Common.Platform.Android.ContextStatusProxy> (native_contextStatus, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
        __this.OnStatusChanged (dataCaptureContext!, contextStatus!);
    }
#pragma warning restore 0169

    /// <summary>
    /// Forwards a status change to the Java listener. Both arguments are kept alive across the
    /// call.
    /// </summary>
    public unsafe void OnStatusChanged (Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, Evsanix.DataCapture.Core.Common.Platform.Android.ContextStatusProxy contextStatus)
    {
        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
            __args [1] = new JniArgumentValue ((contextStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contextStatus).Handle);
            _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener.InstanceMethods.InvokeAbstractVoidMethod ("onStatusChanged.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/common/ContextStatus;)V", this, __args);
        } finally {
            global::System.GC.KeepAlive (dataCaptureContext);
            global::System.GC.KeepAlive (contextStatus);
        }
    }

    /// <summary>
    /// Shared cache of the Java class reference and resolved method IDs, keyed by the listener's
    /// JNI class name. Every invocation and the threshold properties read from it.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members_com_evsanix_datacapture_core_capture_DataCaptureContextListener = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/capture/DataCaptureContextListener", typeof (IDataCaptureContextListenerProxyInvoker));
}
