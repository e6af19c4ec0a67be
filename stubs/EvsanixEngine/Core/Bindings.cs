// Stand-in for the engine's Java SDK types (the core's Java binding layer) that the SDK's own binding
// files name but no part holds: declarations only, with the members the callers use; the Java side
// they describe is the engine, which this process does not have.
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Init
{
    /// <summary>The engine's native-library loader, as LibraryLoaderInternal extends it.</summary>
    public partial interface ILibraryLoader : IJavaObject, IJavaPeerable
    {
        System.Collections.Generic.IDictionary<string, LoadMethod> LoadedLibs { get; }
        bool WorkaroundApplied { get; }
        string BuildLogs();
        void ClearLogs();
    }
}

namespace Evsanix.DataCapture.Core.Common.Geometry.Platform.Android
{
    /// <summary>The Java PointWithUnit that gestures and overlays pass; it carries no value to this process.</summary>
    public sealed partial class PointWithUnit : Java.Lang.Object { }
}

namespace Evsanix.DataCapture.Core.UI.Gestures.Platform.Android
{
    using Evsanix.DataCapture.Core.Common.Geometry.Platform.Android;

    public partial interface IFocusGestureProxy : IJavaObject, IJavaPeerable
    {
        bool ShowUIIndicator { get; set; }
        void AddListener(IFocusGestureListenerProxy listener);
        void RemoveListener(IFocusGestureListenerProxy listener);
        string ToJson();
        void TriggerFocus(PointWithUnit point);
    }

    public partial interface IFocusGestureListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnFocusGesture(IFocusGestureProxy focusGesture, PointWithUnit point);
    }

    public partial interface IZoomGestureProxy : IJavaObject, IJavaPeerable
    {
        void AddListener(IZoomGestureListenerProxy listener);
        void RemoveListener(IZoomGestureListenerProxy listener);
        string ToJson();
        void TriggerZoomIn();
        void TriggerZoomOut();
    }

    public partial interface IZoomGestureListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnZoomInGesture(IZoomGestureProxy zoomGesture);
        void OnZoomOutGesture(IZoomGestureProxy zoomGesture);
    }
}

namespace Evsanix.DataCapture.Core.Data.Platform.Android
{
    /// <summary>The Java FrameData that listeners receive; a frame's size and orientation as Java reports them.</summary>
    public partial interface IFrameDataProxy : IJavaObject, IJavaPeerable
    {
        int Width { get; }
        int Height { get; }
        int Orientation { get; }
    }
}

namespace Evsanix.DataCapture.Core.Common.Platform.Android
{
    /// <summary>The Java ContextStatus passed to context listeners.</summary>
    public sealed partial class ContextStatusProxy : Java.Lang.Object { }
}

namespace Evsanix.DataCapture.Core.Capture.Platform.Android
{
    using Evsanix.DataCapture.Core.Data.Platform.Android;

    public partial interface IDataCaptureContextFrameListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnFrameProcessingFinished(DataCaptureContextProxy dataCaptureContext, IFrameDataProxy frameData);
        void OnFrameProcessingStarted(DataCaptureContextProxy dataCaptureContext, IFrameDataProxy frameData);
        void OnObservationStarted(DataCaptureContextProxy dataCaptureContext);
        void OnObservationStopped(DataCaptureContextProxy dataCaptureContext);
    }
}

namespace Evsanix.DataCapture.Core.Source.Platform.Android
{
    using Evsanix.DataCapture.Core.Common.Async.Platform.Android;
    using Evsanix.DataCapture.Core.Data.Platform.Android;

    /// <summary>The Java FrameSourceState enum, as frame sources pass it.</summary>
    public sealed partial class FrameSourceState : Java.Lang.Enum { }

    public partial interface IFrameSourceProxy : IJavaObject, IJavaPeerable
    {
        FrameSourceState CurrentStateProxy { get; }
        FrameSourceState DesiredStateProxy { get; }
        void AddListenerProxy(IFrameSourceListenerProxy listener);
        void RemoveListenerProxy(IFrameSourceListenerProxy listener);
        void SwitchToDesiredStateProxy(FrameSourceState desiredState, ICallback whenDone);
    }

    public partial interface IFrameSourceListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnFrameOutput(IFrameSourceProxy frameSource, IFrameDataProxy frame);
        void OnObservationStarted(IFrameSourceProxy frameSource);
        void OnObservationStopped(IFrameSourceProxy frameSource);
        void OnStateChanged(IFrameSourceProxy frameSource, FrameSourceState newState);
    }

    public partial interface ISequenceFrameSourceProcessListener : IJavaObject, IJavaPeerable
    {
        void ProcessingFinished(byte[] buffer);
    }
}

namespace Com.Evsanix.Datacapture.Core.UI.Notification
{
    /// <summary>The Java NotificationConfiguration that a notification presenter shows or hides.</summary>
    public sealed partial class NotificationConfiguration : Java.Lang.Object { }
}

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button
{
    /// <summary>The engine's Java button interface, which EvsanixButtonView implements.</summary>
    public partial interface IEvsanixButton : IJavaObject, IJavaPeerable
    {
        EvsanixButtonStyle ButtonStyle { get; set; }
        EvsanixButtonType ButtonType { get; set; }
        global::Android.Graphics.Drawables.Drawable Icon { get; set; }
        Java.Lang.Integer IconTintColor { get; set; }
        EvsanixButtonSizeCategory SizeCategory { get; set; }
        string Text { get; set; }
        EvsanixButtonView Get_view();
        void SetButtonEnabled(bool enabled);
        void SetIconRes(Java.Lang.Integer p0);
        void SetTextRes(Java.Lang.Integer p0);
    }
}

namespace Evsanix.DataCapture.Core.Common.Geometry.Platform.Android
{
    /// <summary>The Java Anchor enum, as overlay listeners return it.</summary>
    public sealed partial class Anchor : Java.Lang.Enum { }

    /// <summary>The Java Quadrilateral that annotations are placed by.</summary>
    public sealed partial class Quadrilateral : Java.Lang.Object { }
}
