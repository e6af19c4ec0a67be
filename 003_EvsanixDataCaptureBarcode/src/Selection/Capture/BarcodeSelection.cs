using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Selection.Capture.Internals;
using Evsanix.DataCapture.Barcode.Selection.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Selection.Capture
{
    /// <summary>
    /// The barcode selection mode.
    /// 
    /// The mode identifies and tracks barcodes in the camera preview and lets the user select
    /// the desired ones, either by tapping on them or by aiming at them, depending on the selection
    /// type in use.
    /// 
    /// The camera preview can be frozen and unfrozen while selecting, and the selected barcodes
    /// are reported through the session to the registered listeners.
    /// </summary>
    public class BarcodeSelection : IDataCaptureMode
    {
        /// <summary>
        /// Gets the static recommended camera settings for the barcode selection mode.
        /// </summary>
        public static CameraSettings RecommendedCameraSettings
        {
            get
            {
                return StaticRegistry.Value.GetRecommendedCameraSettings();
            }
        }

        /// <summary>
        /// Creates a barcode selection mode configured with the given settings.
        /// </summary>
        public static BarcodeSelection Create(DataCaptureContext? context, BarcodeSelectionSettings settings)
        {
            return new BarcodeSelection(context, ArgumentValidation.RequireNotNull(settings, nameof(settings)));
        }

        /// <summary>
        /// Creates a barcode selection mode with the given settings. The barcode selection mode instance 
        /// must be added to a data capture context via the SetMode method to be effective.
        /// </summary>
        public static BarcodeSelection Create(BarcodeSelectionSettings settings)
        {
            return new BarcodeSelection(null, ArgumentValidation.RequireNotNull(settings, nameof(settings)));
        }
        
        /// <inheritdoc/>
        public bool Enabled
        {
            get
            {
                return ((IDataCaptureMode)Implementation).Enabled;
            }
            set
            {
                ((IDataCaptureMode)Implementation).Enabled = value;
            }
        }

        /// <summary>
        /// Gets or changes the barcode selection feedback emitted by the mode.
        /// 
        /// The barcode selection feedback can be set to `BarcodeSelectionFeedback.DefaultFeedback` if you
        /// just want to enable the default feedback when barcodes are selected.
        /// </summary>
        public BarcodeSelectionFeedback Feedback
        {
            get
            {
                return Implementation.Feedback;
            }
            set
            {
                Implementation.Feedback = ArgumentValidation.RequireNotNull(value, nameof(Feedback));
            }
        }

        /// <summary>
        /// Point of interest of the barcode selection mode.
        /// </summary>
        public PointWithUnit? PointOfInterest
        {
            get
            {
                return Implementation.PointOfInterest;
            }

            set
            {
                Implementation.PointOfInterest = value;
            }
        }

        /// <summary>
        /// Updates the barcode selection mode configuration with the provided settings.
        /// </summary>
        public System.Threading.Tasks.Task ApplySettingsAsync(BarcodeSelectionSettings settings)
        {
            return this.Implementation.ApplySettingsAsync(ArgumentValidation.RequireNotNull(settings, nameof(settings)));
        }

        ///<inheritdoc/>
        public DataCaptureContext? Context => ((IDataCaptureMode)Implementation).Context;

        /// <summary>
        /// Adds an IBarcodeSelectionListener.
        /// </summary>
        public void AddListener(IBarcodeSelectionListener listener)
        {
            this.Implementation.AddListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));
        }

        /// <summary>
        /// Removes a IBarcodeSelectionListener.
        /// </summary>
        public void RemoveListener(IBarcodeSelectionListener listener)
        {
            this.Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));
        }

        /// <summary>
        /// Resets the session of the barcode selection mode.
        /// </summary>
        public void Reset()
        {
            this.Implementation.Reset();
        }

        /// <summary>
        /// Unfreezes the camera preview.
        /// </summary>
        public void UnfreezeCamera()
        {
            this.Implementation.UnfreezeCamera();
        }

        /// <summary>
        /// Freezes the camera preview.
        /// </summary>
        public void FreezeCamera()
        {
            this.Implementation.FreezeCamera();
        }

        /// <summary>
        /// Selects all the barcodes that are not selected yet.
        /// </summary>
        public void SelectUnselectedBarcodes()
        {
            this.Implementation.SelectUnselectedBarcodes();
        }

        /// <summary>
        /// Selects the currently aimed barcode.
        /// </summary>
        public void SelectAimedBarcode()
        {
            this.Implementation.SelectAimedBarcode();
        }

        /// <summary>
        /// Enables or disables the selection for a single barcode.
        /// </summary>
        public void SetSelectBarcodeEnabled(Barcode.Data.Barcode barcode, bool enabled)
        {
            this.Implementation.SetSelectBarcodeEnabled(barcode, enabled);
        }

        /// <summary>
        /// Unselects the given set of barcodes.
        /// </summary>
        public void UnselectBarcodes(IList<Barcode.Data.Barcode> barcodes)
        {
            this.Implementation.UnselectBarcodes(barcodes);
        }

        /// <summary>
        /// Increase the count of scans for the given set of barcodes.
        /// </summary>
        public void IncreaseCountForBarcodes(IList<Barcode.Data.Barcode> barcodes)
        {
            this.Implementation.IncreaseCountForBarcodes(barcodes);
        }
        
        /// <summary>
        /// Event raised when the session has been updated.
        /// </summary>
        public event EventHandler<BarcodeSelectionEventArgs> SessionUpdated
        {
            add => Implementation.SessionUpdated += value;
            remove => Implementation.SessionUpdated -= value;
        }

        /// <summary>
        /// Event raised when the selection has been updated.
        /// </summary>
        public event EventHandler<BarcodeSelectionEventArgs> SelectionUpdated
        {
            add => Implementation.SelectionUpdated += value;
            remove => Implementation.SelectionUpdated -= value;
        }

        ///<inheritdoc/>
        public void Dispose()
        {
            if (native.HasValue)
            {
                this.native.Implementation.Dispose();
            }
        }

        private static readonly Lazy<IBarcodeSelectionStatic> StaticRegistry =
            new Lazy<IBarcodeSelectionStatic>(Container.Resolve<IBarcodeSelectionStatic>, System.Threading.LazyThreadSafetyMode.PublicationOnly);

        PlatformSafeWrapper<IDataCaptureMode> IDataCaptureMode.GetPlatformSafeWrapper() => 
            new PlatformSafeWrapper<IDataCaptureMode>(this.native.Implementation);
        
        internal IBarcodeSelection Implementation => this.native.Implementation;
        
        private readonly PlatformSafeWrapper<IBarcodeSelection> native;

        private BarcodeSelection(DataCaptureContext? context, BarcodeSelectionSettings settings)
        {
            var dict = new Dictionary<string, object>
            {
                { "context", context },
                { "settings", settings },
            };
            var implementation = Container.Resolve<IBarcodeSelection>(dict);
            
            this.native = new PlatformSafeWrapper<IBarcodeSelection>(implementation);
            this.native.SetOwner(this);
            context?.SetMode(this);
        }
    }
}
