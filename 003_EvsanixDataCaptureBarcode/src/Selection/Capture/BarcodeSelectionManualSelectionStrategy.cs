/*
 * Wraps a platform manual-selection strategy, resolved from Container at construction, so it can
 * be passed wherever an IBarcodeSelectionStrategy is expected. The internal Implementation
 * property gives other library types the resolved object.
 */
using System;
using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    public class BarcodeSelectionManualSelectionStrategy : IBarcodeSelectionStrategy, IDisposable
    {
        private readonly PlatformSafeWrapper<Internals.IBarcodeSelectionManualSelectionStrategy> native;

        internal Internals.IBarcodeSelectionManualSelectionStrategy Implementation => native.Implementation;

        public BarcodeSelectionManualSelectionStrategy()
        {
            var impl = Container.Resolve<Internals.IBarcodeSelectionManualSelectionStrategy>();
            native = new PlatformSafeWrapper<Internals.IBarcodeSelectionManualSelectionStrategy>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// Forwards disposal only while the wrapper still holds an implementation.
        /// </summary>
        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
