/*
 * Carries the collection of items found during a find operation to event handlers, exposing it
 * through a get-only property.
 */
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Find.Capture
{
    /// <summary>
    /// Event args for BarcodeFind.
    /// </summary>
    public class BarcodeFindEventArgs : EventArgs
    {
        public BarcodeFindEventArgs(ICollection<BarcodeFindItem> foundItems)
        {
            // Stored exactly as passed, with no null check.
            FoundItems = foundItems;
        }
        public ICollection<BarcodeFindItem> FoundItems { get; }
    }
}
