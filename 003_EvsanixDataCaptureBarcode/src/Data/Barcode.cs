/*
 * Read-only view of one scanned code that forwards every property to a platform IBarcode handed in
 * by assembly code. The constructor rejects a null implementation, wraps it and registers this
 * object as owner. Each property then reads from the platform object on access, so nothing is
 * cached here, and Dispose releases that object.
 */
using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Data
{
    public class Barcode : System.IDisposable
    {
        internal int Id { get; }

        private readonly PlatformSafeWrapper<IBarcode> native;

        internal IBarcode Implementation => native.Implementation;

        internal Barcode(IBarcode implementation)
        {
            // Checking up front makes a null implementation fail at construction instead of on a
            // later property read.
            ArgumentValidation.RequireNotNull(implementation, nameof(implementation));

            this.native = new PlatformSafeWrapper<IBarcode>(implementation);
            native.SetOwner(this);
        }

        public Symbology Symbology => Implementation.Symbology;

        /// <summary>
        /// Data, RawData and the add-on and composite values are nullable, so callers must handle a
        /// code that lacks them.
        /// </summary>
        public string? Data => Implementation.Data;

        public byte[]? RawData => Implementation.RawData;

        public string? AddOnData => Implementation.AddOnData;

        public string? CompositeData => Implementation.CompositeData;

        public byte[]? CompositeRawData => Implementation.CompositeRawData;

        public System.Collections.Generic.IList<Evsanix.DataCapture.Core.Common.Buffer.EncodingRange>
            EncodingRanges => Implementation.EncodingRanges;

        public Core.Common.Geometry.Quadrilateral Location => Implementation.Location;

        public bool Gs1DataCarrier => Implementation.Gs1DataCarrier;

        public CompositeFlag CompositeFlag => Implementation.CompositeFlag;

        public bool ColorInverted => Implementation.ColorInverted;

        public int SymbolCount => Implementation.SymbolCount;

        public uint FrameId => Implementation.FrameId;

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
