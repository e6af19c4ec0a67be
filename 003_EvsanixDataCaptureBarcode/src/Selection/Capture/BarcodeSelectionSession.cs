/*
 * Public face of a selection session. Every list, count and frame identifier is read from the
 * wrapped platform session on each access, so no state is held here. Instances are built only
 * inside the library from an existing implementation, and Dispose releases that implementation.
 */
using System;
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    public class BarcodeSelectionSession : IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodeSelectionSession> native;

        private IBarcodeSelectionSession Implementation => native.Implementation;

        internal BarcodeSelectionSession(IBarcodeSelectionSession implementation)
        {
            // Rejects a null implementation up front so every later member can forward without its
            // own null check.
            var nonNullImplementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeSelectionSession>(nonNullImplementation);
            native.SetOwner(this);
        }

        public IList<Data.Barcode> NewlySelectedBarcodes => Implementation.NewlySelectedBarcodes;

        public IList<Data.Barcode> NewlyUnselectedBarcodes => Implementation.NewlyUnselectedBarcodes;

        public IList<Data.Barcode> SelectedBarcodes => Implementation.SelectedBarcodes;

        public void Reset()
        {
            Implementation.Reset();
        }

        /// <summary>
        /// The count comes straight from the implementation; nothing here tracks how often a
        /// barcode was seen.
        /// </summary>
        public int GetCount(Data.Barcode barcode)
        {
            return Implementation.GetCount(barcode);
        }

        public long FrameSequenceId => Implementation.FrameSequenceId;

        public int LastProcessedFrameId => Implementation.LastProcessedFrameId;

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
