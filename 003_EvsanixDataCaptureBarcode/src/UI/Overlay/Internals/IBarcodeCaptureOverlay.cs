/*
 * Declares the barcode capture overlay contract, which extends IDataCaptureOverlay with a
 * viewfinder, a brush, a scan-area guide flag and string-named property setting, plus a separate
 * interface that returns the default brush.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.UI.Overlay.Internals
{
    interface IBarcodeCaptureOverlay : IDataCaptureOverlay, IOwnedBy<BarcodeCaptureOverlay>, IDisposable
    {
        IViewfinder Viewfinder { get; set; }

        Brush Brush { get; set; }

        bool ShouldShowScanAreaGuides { get; set; }

        void SetProperty(string name, object value);
    }

    interface IBarcodeCaptureOverlayStatic
    {
        Brush GetDefaultBrush();
    }
}
