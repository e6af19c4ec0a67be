/*
 * Holds status icon sizing as a ratio to the highlight size, plus minimum and maximum sizes as
 * integers.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals;

internal interface IBarcodePickStatusIconSettings : IOwnedBy<BarcodePickStatusIconSettings>
{
    float RatioToHighlightSize { get; set; }
    int MinSize { get; set; }
    int MaxSize { get; set; }
}
