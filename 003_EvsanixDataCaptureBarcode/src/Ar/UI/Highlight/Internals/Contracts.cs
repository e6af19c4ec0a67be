/*
 * Platform sides of the Ar.UI.Highlight API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals
{
    /// <summary>
    /// The circle highlight has a Size and a non-nullable Icon. The rectangle highlight below has
    /// no size and a nullable Icon, so only the rectangle may be left without an icon.
    /// </summary>
    internal interface IBarcodeArCircleHighlight : IOwnedBy<BarcodeArCircleHighlight>
    {
        Barcode.Data.Barcode Barcode { get; }

        Brush Brush { get; set; }

        EvsanixIcon Icon { get; set; }

        float Size { get; set; }
    }

    internal interface IBarcodeArRectangleHighlight : IOwnedBy<BarcodeArRectangleHighlight>
    {
        Barcode.Data.Barcode Barcode { get; }

        Brush Brush { get; set; }

        EvsanixIcon? Icon { get; set; }
    }
}
