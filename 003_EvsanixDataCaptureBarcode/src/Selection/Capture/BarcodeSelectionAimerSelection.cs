using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    /// <summary>
    /// Barcode selection type where barcodes are selected by aiming at them.
    /// 
    /// The detection of barcodes when using the aimer selection is based on a @ref BarcodeSelectionAimerSelection.SelectionStrategy,
    /// for example @ref BarcodeSelectionAutoSelectionStrategy.
    /// </summary>
    public class BarcodeSelectionAimerSelection : IBarcodeSelectionType
    {
        /// <summary>
        /// Registration key of the default implementation.
        /// </summary>
        internal const string DefaultRegistrar = "DefaultRegistrar";
        
        /// <summary>
        /// Registration key of the implementation taking an aimer behavior.
        /// </summary>
        internal const string AimerRegistrar = "AimerRegistrar";
        
        /// <summary>
        /// Creates an aimer selection type. After creating it, you can change the aiming behavior.
        /// </summary>
        public static BarcodeSelectionAimerSelection Create()
        {
            return new BarcodeSelectionAimerSelection();
        }

        /// <summary>
        /// Creates an aimer selection type with the given aiming behavior. After creating it, you can change further the aiming behavior.
        /// </summary>
        public static BarcodeSelectionAimerSelection Create(BarcodeSelectionAimerBehavior aimerBehavior)
        {
            return new BarcodeSelectionAimerSelection(aimerBehavior);
        }

        /// <summary>
        /// The selection strategy to be used to automatically select the aimed barcode and possibly (and depending
        /// on the specific strategy) other nearby barcodes.
        /// </summary>
        public IBarcodeSelectionStrategy SelectionStrategy
        {
            get
            {
                return Implementation.SelectionStrategy;
            }
            set
            {
                Implementation.SelectionStrategy = ArgumentValidation.RequireNotNull(value, nameof(SelectionStrategy));
            }
        }

        /// <summary>
        /// The aiming behavior.
        /// </summary>
        public BarcodeSelectionAimerBehavior AimerBehavior
        {
            get
            {
                return Implementation.AimerBehavior;
            }
            set
            {
                Implementation.AimerBehavior = value;
            }
        }
        
        ///<inheritdoc/>
        public void Dispose()
        {
            if (native.HasValue)
            {
                this.native.Implementation.Dispose();
            }
        }
        
        PlatformSafeWrapper<IBarcodeSelectionType> IBarcodeSelectionType.GetPlatformSafeWrapper() => 
            new PlatformSafeWrapper<IBarcodeSelectionType>(this.native.Implementation);
        
        private BarcodeSelectionAimerSelection()
        {
            var implementation = Container.Resolve<IBarcodeSelectionAimerSelection>(DefaultRegistrar);
            this.native = new PlatformSafeWrapper<IBarcodeSelectionAimerSelection>(implementation);
            this.native.SetOwner(this);
        }

        private BarcodeSelectionAimerSelection(BarcodeSelectionAimerBehavior aimerBehavior)
        {
            var dict = new Dictionary<string, object>
            {
                { "aimerBehavior", aimerBehavior },
            };
            var implementation = Container.Resolve<IBarcodeSelectionAimerSelection>(AimerRegistrar, dict);
            this.native = new PlatformSafeWrapper<IBarcodeSelectionAimerSelection>(implementation);
            this.native.SetOwner(this);
        }
        
        private IBarcodeSelectionAimerSelection Implementation => this.native.Implementation;
        
        private readonly PlatformSafeWrapper<IBarcodeSelectionAimerSelection> native;
    }
}
