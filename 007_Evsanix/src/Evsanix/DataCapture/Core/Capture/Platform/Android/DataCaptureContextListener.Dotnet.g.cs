#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Capture.Platform.Android
{
	/// <summary>
	/// A listener that is notified about updates of a data capture context on the native side.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/capture/DataCaptureContextListener", "", "Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker")]
	public interface IDataCaptureContextListenerProxy : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("onFrameSourceChanged", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/source/FrameSource;)V", "GetOnFrameSourceChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_source_FrameSource_Handler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker, SellaTra")]
		void OnFrameSourceChanged (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource);

		[Register ("onModeAdded", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", "GetOnModeAdded_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_Handler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker, SellaTra")]
		void OnModeAdded (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy dataCaptureMode);

		[Register ("onModeRemoved", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", "GetOnModeRemoved_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_capture_DataCaptureMode_Handler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker, SellaTra")]
		void OnModeRemoved (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy dataCaptureMode);

		[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", "GetOnObservationStarted_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Handler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker, SellaTra")]
		void OnObservationStarted (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext);

		[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", "GetOnObservationStopped_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Handler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker, SellaTra")]
		void OnObservationStopped (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext);

		[Register ("onStatusChanged", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/common/ContextStatus;)V", "GetOnStatusChanged_Lcom_evsanix_datacapture_core_capture_DataCaptureContext_Lcom_evsanix_datacapture_core_common_ContextStatus_Handler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxyInvoker, SellaTra")]
		void OnStatusChanged (global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Common.Platform.Android.ContextStatusProxy contextStatus);

		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/capture/DataCaptureContextListener$DefaultImpls", DoNotGenerateAcw=true)]
		internal sealed class DefaultImpls :
			global::Java.Lang.Object
		{

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override unsafe global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			internal DefaultImpls (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register ("onFrameSourceChanged", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/source/FrameSource;)V", "")]
			public static unsafe void OnFrameSourceChanged (global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy _this, global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy frameSource)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
					__args [2] = new JniArgumentValue ((frameSource == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSource).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onFrameSourceChanged.(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/source/FrameSource;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (dataCaptureContext);
					global::System.GC.KeepAlive (frameSource);
				}

			}

			[Register ("onModeAdded", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", "")]
			public static unsafe void OnModeAdded (global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy _this, global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy dataCaptureMode)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
					__args [2] = new JniArgumentValue ((dataCaptureMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureMode).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onModeAdded.(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (dataCaptureContext);
					global::System.GC.KeepAlive (dataCaptureMode);
				}

			}

			[Register ("onModeRemoved", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", "")]
			public static unsafe void OnModeRemoved (global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy _this, global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxy dataCaptureMode)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
					__args [2] = new JniArgumentValue ((dataCaptureMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureMode).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onModeRemoved.(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/capture/DataCaptureMode;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (dataCaptureContext);
					global::System.GC.KeepAlive (dataCaptureMode);
				}

			}

			[Register ("onObservationStarted", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", "")]
			public static unsafe void OnObservationStarted (global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy _this, global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onObservationStarted.(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (dataCaptureContext);
				}

			}

			[Register ("onObservationStopped", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", "")]
			public static unsafe void OnObservationStopped (global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy _this, global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onObservationStopped.(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (dataCaptureContext);
				}

			}

			[Register ("onStatusChanged", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/common/ContextStatus;)V", "")]
			public static unsafe void OnStatusChanged (global::Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy _this, global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy dataCaptureContext, global::Evsanix.DataCapture.Core.Common.Platform.Android.ContextStatusProxy contextStatus)
			{
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [3];
					__args [0] = new JniArgumentValue ((_this == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _this).Handle);
					__args [1] = new JniArgumentValue ((dataCaptureContext == null) ? IntPtr.Zero : ((global::Java.Lang.Object) dataCaptureContext).Handle);
					__args [2] = new JniArgumentValue ((contextStatus == null) ? IntPtr.Zero : ((global::Java.Lang.Object) contextStatus).Handle);
					_members.StaticMethods.InvokeVoidMethod ("onStatusChanged.(Lcom/evsanix/datacapture/core/capture/DataCaptureContextListener;Lcom/evsanix/datacapture/core/capture/DataCaptureContext;Lcom/evsanix/datacapture/core/common/ContextStatus;)V", __args);
				} finally {
					global::System.GC.KeepAlive (_this);
					global::System.GC.KeepAlive (dataCaptureContext);
					global::System.GC.KeepAlive (contextStatus);
				}

			}

			static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/capture/DataCaptureContextListener$DefaultImpls", typeof (DefaultImpls));
		}

	}
}
