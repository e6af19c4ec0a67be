/*
 * Wraps a code that was found in a frame but carries no data, exposing only its location and frame
 * number. It takes a platform implementation from assembly code, rejects null and sets itself as
 * owner. Reads and Dispose then go to that object.
 */
using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Data
{
    public class LocalizedOnlyBarcode : System.IDisposable
    {
        private readonly PlatformSafeWrapper<ILocalizedOnlyBarcode> native;

        private ILocalizedOnlyBarcode Implementation => native.Implementation;

        internal LocalizedOnlyBarcode(ILocalizedOnlyBarcode implementation)
        {
            ArgumentValidation.RequireNotNull(implementation, nameof(implementation));

            this.native = new PlatformSafeWrapper<ILocalizedOnlyBarcode>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        public Core.Common.Geometry.Quadrilateral Location => this.Implementation.Location;

        public uint FrameId => this.Implementation.FrameId;

        public void Dispose()
        {
            this.Implementation.Dispose();
        }

    }
}
