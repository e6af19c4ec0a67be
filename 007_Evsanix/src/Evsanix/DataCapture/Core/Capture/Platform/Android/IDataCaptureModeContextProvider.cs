/*
 * Declares a way to hand a DataCaptureContext to an implementing object.
 */
using Android.Views.InputMethods;

namespace Evsanix.DataCapture.Core.Capture.Platform.Android
{
    internal interface IDataCaptureModeContextProvider
    {
        void SetContext(DataCaptureContext context);
    }
}
