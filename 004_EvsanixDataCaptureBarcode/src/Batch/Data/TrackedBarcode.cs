/*
 * Public face of one barcode followed across camera frames: every member reads straight through to
 * a platform ITrackedBarcode, with no caching, and Dispose releases that implementation.
 */
using System;
using Evsanix.DataCapture.Barcode.Batch.Data.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Batch.Data
{
    /// <summary>
    /// Represents an individual barcode captured using barcode tracking or barcode batch.
    /// </summary>
    public class TrackedBarcode : IDisposable
    {
        /// <summary>
        /// Set only in the constructor and never null afterwards.
        /// </summary>
        internal ITrackedBarcode Implementation { get; private set; }

        internal TrackedBarcode(ITrackedBarcode implementation)
        {
            // RequireNotNull rejects a null implementation before anything else runs.
            Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            // Links the implementation back to this wrapper; this has to follow the assignment
            // above, which guarantees the object is non-null.
            Implementation.Owner = this;
        }

        /// <summary>
        /// A quadrilateral that contains how the barcode appears in the frame.
        /// </summary>
        public Quadrilateral Location => Implementation.Location;

        /// <summary>
        /// Gets an identifier that identifies the barcode throughout multiple object tracking.
        /// </summary>
        /// <remarks>
        /// This identifier is only valid for the current session. It is reset when the session is reset.
        /// </remarks>
        public int Identifier => Implementation.Identifier;

        /// <summary>
        /// The barcode that has been recognized.
        /// </summary>
        public Evsanix.DataCapture.Barcode.Data.Barcode Barcode => Implementation.Barcode;

        /// <summary>
        /// Returns the position of the corresponding anchor for the tracked barcode.
        /// </summary>
        /// <param name="anchor"> The anchor to get the position of.</param>
        public Point GetAnchorPosition(Anchor anchor)
        {
            return Implementation.GetAnchorPosition(anchor);
        }

        /// <summary>
        /// Disposes the tracked barcode.
        /// </summary>
        public void Dispose()
        {
            // Disposes the shared implementation, which every other member reads from.
            Implementation.Dispose();
        }
    }
}
