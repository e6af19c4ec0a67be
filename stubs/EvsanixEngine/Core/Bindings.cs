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

namespace Evsanix.DataCapture.Core.Source.Platform.Android
{
    public partial interface ISequenceFrameSourceProcessListener : IJavaObject, IJavaPeerable
    {
        void ProcessingFinished(byte[] buffer);
    }
}
