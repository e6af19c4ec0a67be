/*
 * Wraps one square marker pattern. The private constructor resolves an IArucoMarker from the
 * container under the "ArucoMarker" name, with the size and pixel bytes as keyed arguments, then
 * wraps it and sets this object as owner. Create is the only public way in, and Size and Data read
 * back through the platform object on every access.
 */
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Data
{
    public class ArucoMarker : System.IDisposable
    {
        private readonly PlatformSafeWrapper<IArucoMarker> native;
        internal IArucoMarker Implementation => native.Implementation;

        private ArucoMarker(int markerSize, byte[] markerData)
        {
            // No length check happens here, so a markerSize of 6 expects 36 bytes in markerData,
            // yet an array of any length is forwarded as it is.
            IArucoMarker implementation = Container.Resolve<IArucoMarker>(
                "ArucoMarker",
                new Dictionary<string, object>()
                {
                        { "markerSize",  markerSize },
                        { "markerData",  markerData }
                }
            );
            this.native = new PlatformSafeWrapper<IArucoMarker>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Returns marker size (marker is always square).
        /// </summary>
        public int Size => Implementation.Size;

        /// <summary>
        /// Returns the marker data, one byte per pixel (0 for white, 255 for black).
        /// </summary>
        public byte[] Data => Implementation.Data;

        /// <summary>
        /// Create an aruco marker.
        /// </summary>
        /// <remarks>
        /// The markerData byte array must have size = markerSize * markerSize.
        /// </remarks>
        /// <param name="markerSize">The marker size (square markers).</param>
        /// <param name="markerData">The marker data.</param>
        /// <returns>A new instance of an aruco marker created with the specified data and size.</returns>
        public static ArucoMarker Create(int markerSize, byte[] markerData)
        {
            return new ArucoMarker(markerSize, markerData);
        }

        public void Dispose()
        {
            // Releases only the platform marker; a dictionary built from this marker is not
            // released with it.
            Implementation.Dispose();
        }
    }
}
