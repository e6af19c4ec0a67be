/*
 * Carries a collection of BarcodeFindItem values to handlers of the view's FinishButtonTapped
 * event.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Find.Capture;

namespace Evsanix.DataCapture.Barcode.Find.UI;

public class FinishButtonTappedEventArgs : EventArgs
{
    public FinishButtonTappedEventArgs(ICollection<BarcodeFindItem> foundItems)
    {
        // The reference is stored as given, and null is not rejected.
        FoundItems = foundItems;
    }

    public ICollection<BarcodeFindItem> FoundItems { get; }
}
