using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    /// <summary>
    /// The state of the <see cref="BarcodePick"/> mode.
    /// </summary>
    public class BarcodePickSession : IDisposable
    {
        internal IBarcodePickSession Implementation { get; private set; }

        internal BarcodePickSession(IBarcodePickSession implementation)
        {
            Implementation = ArgumentValidation.RequireNotNull(implementation, "implementation");
            Implementation.Owner = this;
        }

        /// <summary>
        /// <para>Gets data of items that has successfully being tracked in the <see cref="BarcodePick"/>
        /// mode.</para>
        ///
        /// <para>An item is being tracked, if the barcode the item is associated with could be tracked
        /// against a view.</para>
        /// </summary>
        public ICollection<string> TrackedItems => Implementation.TrackedItems;

        /// <summary>
        /// <para>Gets data of items that has been added to the picklist during this session, but which
        /// were not removed from it.</para>
        /// </summary>
        public ICollection<string> AddedItems => Implementation.AddedItems;

        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
