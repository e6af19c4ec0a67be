using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.UI.Overlay
{
    /// <summary>
    /// An overlay displaying a visualization around barcodes recognized by a <see cref="BarcodeCapture" />.
    /// </summary>
    public class BarcodeCaptureOverlay : IDataCaptureOverlay, IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodeCaptureOverlay> native;

        // we can't use ?., otherwise Mono Cecil fails to restore the library during C# generation
        private IBarcodeCaptureOverlay Implementation => this.native.Implementation;

        PlatformSafeWrapper<IDataCaptureOverlay>
            IDataCaptureOverlay.GetPlatformSafeWrapper() =>
            new PlatformSafeWrapper<IDataCaptureOverlay>(this.native.Implementation);

        private static readonly Lazy<IBarcodeCaptureOverlayStatic>
            StaticRegistry = new Lazy<IBarcodeCaptureOverlayStatic>(
                Container
                    .Resolve<IBarcodeCaptureOverlayStatic>,
                System.Threading.LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// Create a <see cref="BarcodeCaptureOverlay" /> attached to the given view.
        /// </summary>
        /// <param name="barcodeCapture">The barcode capture mode to attach.</param>
        /// <param name="view">The view the overlay belongs to.</param>
        public static BarcodeCaptureOverlay Create(BarcodeCapture barcodeCapture, DataCaptureView view) =>
            new BarcodeCaptureOverlay(ArgumentValidation.RequireNotNull(barcodeCapture, nameof(barcodeCapture)), view);

        /// <summary>
        /// Create a <see cref="BarcodeCaptureOverlay" />.
        /// </summary>
        /// <param name="barcodeCapture">The barcode capture mode to attach.</param>
        public static BarcodeCaptureOverlay Create(BarcodeCapture barcodeCapture) =>
            new BarcodeCaptureOverlay(ArgumentValidation.RequireNotNull(barcodeCapture, nameof(barcodeCapture)), null);

        /// <summary>
        /// The viewfinder associated to the barcode capture.
        /// </summary>
        public IViewfinder Viewfinder
        {
            get => this.Implementation.Viewfinder;
            set => this.Implementation.Viewfinder = value;
        }

        /// <summary>
        /// The brush that is used to visualize the highlighted barcodes.
        /// </summary>
        public Brush Brush
        {
            get => this.Implementation.Brush;
            set =>
                this.Implementation.Brush =
                    ArgumentValidation.RequireNotNull(value, nameof(this.Brush));
        }

        /// <summary>
        /// The default brush with which barcodes are highlighted.
        /// </summary>
        public static Brush DefaultBrush => StaticRegistry.Value.GetDefaultBrush();

        /// <summary>
        /// Determines if scan area guides are shown in the viewfinder region.
        /// </summary>
        public bool ShouldShowScanAreaGuides
        {
            get => this.Implementation.ShouldShowScanAreaGuides;
            set => this.Implementation.ShouldShowScanAreaGuides = value;
        }

        public void SetProperty(string name, object value) =>
            this.Implementation?.SetProperty(ArgumentValidation.RequireNotNull(name, nameof(name)), value);

        public void Dispose() => this.Implementation.Dispose();

        private BarcodeCaptureOverlay(BarcodeCapture barcodeCapture, DataCaptureView view)
        {
            native = new PlatformSafeWrapper<IBarcodeCaptureOverlay>(Container.Resolve<IBarcodeCaptureOverlay>(
                "IBarcodeCaptureOverlay",
                new Dictionary<string, object?> { { "barcodeCapture", barcodeCapture }, { "view", view } }));
            ((IOwnedBy<BarcodeCaptureOverlay>)native.Implementation).SetOwner(this);
        }
    }
}
