/*
 * Platform sides of the Pick.UI API classes, resolved through Container.
 */
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Pick.UI;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Pick.UI.Internals
{
    internal interface IBarcodePickViewHighlightStyleResponse : IOwnedBy<BarcodePickViewHighlightStyleResponse>
    {
    }
}
