/*
 * A read-only wrapper that exposes an internal request's item data, product identifier and pick
 * state. It can be built only from inside the assembly, around an implementation that already
 * exists.
 */
using System;
using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleRequest : IDisposable
    {
        internal IBarcodePickViewHighlightStyleRequest Implementation { get; private set; }

        internal BarcodePickViewHighlightStyleRequest(IBarcodePickViewHighlightStyleRequest implementation)
        {
            // A null implementation is rejected here, before Owner is set on it.
            Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation");
            Implementation.Owner = this;
        }

        public string ItemData => Implementation.ItemData;

        public string ProductIdentifier => Implementation.ProductIdentifier;

        public BarcodePickState State => Implementation.State;

        public void Dispose() => Implementation.Dispose();
    }
}
