using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    /// <summary>
    /// Settings for an automatic selection strategy. It will always select a barcode when it is aimed by user.
    /// </summary>
    public class BarcodeSelectionAutoSelectionStrategy : IBarcodeSelectionStrategy
    {
        /// <summary>
        /// Creates a new @ref BarcodeSelectionAutoSelectionStrategy instance.
        /// </summary>
        public BarcodeSelectionAutoSelectionStrategy()
        {
            var implementation = Container.Resolve<IBarcodeSelectionAutoSelectionStrategy>();
            this.native = new PlatformSafeWrapper<IBarcodeSelectionAutoSelectionStrategy>(implementation);
            this.native.SetOwner(this);
        }

        ///<inheritdoc/>
        public void Dispose()
        {
            if (native.HasValue)
            {
                this.native.Implementation.Dispose();
            }
        }
        
        internal IBarcodeSelectionAutoSelectionStrategy Implementation => this.native.Implementation;
        
        private readonly PlatformSafeWrapper<IBarcodeSelectionAutoSelectionStrategy> native;
    }
}
