/*
 * Platform sides of the Filter.UI.Overlay API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;
using System;

namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals
{
    internal interface IBarcodeFilterHighlightSettingsBrush : IOwnedBy<BarcodeFilterHighlightSettingsBrush>
    {
        Brush Brush { get; }

        BarcodeFilterHighlightType HighlightType { get; }
    }
}
