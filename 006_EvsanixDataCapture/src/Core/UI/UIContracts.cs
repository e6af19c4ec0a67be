/*
 * Contracts of the DataCaptureView: its listener, controls, gestures, logo style and orientation,
 * and the platform side it forwards to.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Control;
using Evsanix.DataCapture.Core.UI.Gestures;
using Evsanix.DataCapture.Core.UI.Overlay;

namespace Evsanix.DataCapture.Core.UI
{
    public enum LogoStyle { Minimal, Extended }

    /// <summary>
    /// Width, height and screen rotation arrive together in one call, so a listener never sees a
    /// new size paired with an old rotation.
    /// </summary>
    public interface IDataCaptureViewListener
    {
        void OnSizeChanged(int width, int height, int screenRotation);
    }
}

namespace Evsanix.DataCapture.Core.UI.Orientation
{
    public enum Orientation { Unknown, Portrait, PortraitUpsideDown, LandscapeRight, LandscapeLeft }
}

namespace Evsanix.DataCapture.Core.UI.Control
{
    public interface IControl : IDisposable
    {
    }
}

namespace Evsanix.DataCapture.Core.UI.Gestures
{
    public interface IFocusGesture : IDisposable
    {
    }

    public interface IZoomGesture : IDisposable
    {
    }
}

namespace Evsanix.DataCapture.Core.UI.Internals
{
    /// <summary>
    /// The view forwards its settable state to this side. It also covers the overlay, listener and
    /// control collections, managed by Add and Remove pairs, and the mapping of frame coordinates
    /// into view coordinates.
    /// </summary>
    internal interface IDataCaptureView : IOwnedBy<DataCaptureView>
    {
        DataCaptureContext DataCaptureContext { get; set; }

        /// <summary>
        /// PointOfInterest, ScanAreaMargins and LogoOffset use unit-tagged geometry, so each value
        /// may be given in pixels, dips or fractions of the view.
        /// </summary>
        PointWithUnit PointOfInterest { get; set; }

        MarginsWithUnit ScanAreaMargins { get; set; }

        PointWithUnit LogoOffset { get; set; }

        Anchor LogoAnchor { get; set; }

        LogoStyle LogoStyle { get; set; }

        IFocusGesture FocusGesture { get; set; }

        IZoomGesture ZoomGesture { get; set; }

        /// <summary>
        /// SizeChanged delivers as an event what IDataCaptureViewListener.OnSizeChanged delivers to
        /// registered listeners.
        /// </summary>
        event EventHandler<DataCaptureViewEventArgs> SizeChanged;

        void AddOverlay(IDataCaptureOverlay overlay);

        void RemoveOverlay(IDataCaptureOverlay overlay);

        void AddListener(IDataCaptureViewListener listener);

        void RemoveListener(IDataCaptureViewListener listener);

        void AddControl(IControl control);

        void RemoveControl(IControl control);

        /// <summary>
        /// Takes a point in frame coordinates and returns it in view coordinates. The quadrilateral
        /// overload maps all four corners of a located shape in one call.
        /// </summary>
        Point MapFramePointToView(Point point);

        Quadrilateral MapFrameQuadrilateralToView(Quadrilateral quadrilateral);

        /// <summary>
        /// An untyped name-and-value setter for settings that have no typed property on this
        /// interface.
        /// </summary>
        void SetProperty(string name, object value);
    }
}
