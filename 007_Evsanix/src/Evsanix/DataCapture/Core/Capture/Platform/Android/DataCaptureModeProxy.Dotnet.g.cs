#pragma warning disable

using Android.Runtime;
using Java.Interop;
using System;

namespace Evsanix.DataCapture.Core.Capture.Platform.Android
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/capture/DataCaptureMode", "", "Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxyInvoker")]
    public interface IDataCaptureModeProxy : IJavaObject, IDisposable, IJavaPeerable
    {
        internal void SetContext(global::Evsanix.DataCapture.Core.Capture.DataCaptureContext context);

        global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy DataCaptureContext
        {
            [Register ("getDataCaptureContext", "()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "GetGetDataCaptureContextHandler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxyInvoker, SellaTra")] get;
        }

        bool Enabled
        {
            [Register ("isEnabled", "()Z", "GetIsEnabledHandler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxyInvoker, SellaTra")] get;
            [Register ("setEnabled", "(Z)V", "GetSetEnabled_ZHandler:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureModeProxyInvoker, SellaTra")] set;
        }
    }
}
