using Android.Content;
using Android.Graphics;
using Android.Util;
using Java.Lang;
using Evsanix.DataCapture.Barcode.Selection.Capture;
using Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI;
using Evsanix.DataCapture.Core.UI.Overlay;
using Evsanix.DataCapture.Core.UI.Style;
using Evsanix.DataCapture.Core.UI.Viewfinder;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay
{
    /// <summary>
    /// A barcode selection overlay drawing simple shapes to signal scanned and tracked barcodes.
    /// 
    /// This overlay draws rectangles around tracked and scanned barcodes. The shape of the rectangle 
    /// can be changed using the brush.
    /// 
    /// The overlay can display textual hints to the user, whose texts can be customized. The hints can be 
    /// disabled if you wish to show your own message.
    /// </summary>
    public class BarcodeSelectionBasicOverlay : IDataCaptureOverlay
    {
        /// <summary>
        /// Gets the default brush for tracked barcodes for the given overlay style.
        /// </summary>
        public static Brush DefaultTrackedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            return StaticRegistry.Value.GetDefaultTrackedBrushForStyle(style);
        }

        /// <summary>
        /// Gets the static default aimed brush to use for the given overlay style.
        /// </summary>
        public static Brush DefaultAimedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            return StaticRegistry.Value.GetDefaultAimedBrushForStyle(style);
        }

        /// <summary>
        /// Gets the static default selected brush for the given overlay style.
        /// </summary>
        public static Brush DefaultSelectedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            return StaticRegistry.Value.GetDefaultSelectedBrushForStyle(style);
        }

        /// <summary>
        /// Gets the static default selecting brush for the given overlay style.
        /// </summary>
        public static Brush DefaultSelectingBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            return StaticRegistry.Value.GetDefaultSelectingBrushForStyle(style);
        }

        /// <summary>
        /// Creates a new barcode selection basic overlay for the given barcode selection mode.
        /// 
        /// The default style is used and the overlay is not attached to a view. This means it is 
        /// attached to all DataCaptureViews that receive the mode.
        /// </summary>
        public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection)
        {
            return new BarcodeSelectionBasicOverlay(ArgumentValidation.RequireNotNull(barcodeSelection, nameof(barcodeSelection)), null);
        }

        /// <summary>
        /// Creates a new barcode selection basic overlay for the given barcode selection mode.
        /// 
        /// The default style is used. The view can be set on construction to set which 
        /// DataCaptureView draws the overlay, otherwise the overlay is added to all 
        /// DataCaptureViews that receive the mode.
        /// </summary>
        public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection, DataCaptureView view)
        {
            return new BarcodeSelectionBasicOverlay(ArgumentValidation.RequireNotNull(barcodeSelection, nameof(barcodeSelection)), view);
        }

        /// <summary>
        /// Creates a new barcode selection basic overlay for the given barcode selection mode with the given style.
        /// 
        /// The view can be set to set which DataCaptureView draws the overlay, 
        /// otherwise the overlay is added to all DataCaptureViews that receive the mode.
        /// </summary>
        public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection, DataCaptureView view, BarcodeSelectionBasicOverlayStyle style)
        {
            return new BarcodeSelectionBasicOverlay(ArgumentValidation.RequireNotNull(barcodeSelection, nameof(barcodeSelection)), view, style);
        }

        /// <summary>
        /// Creates a new barcode selection basic overlay for the given barcode selection mode with the given style.
        /// 
        /// The overlay is not attached to a view. This means it is attached to all DataCaptureViews 
        /// that receive the mode.
        /// </summary>
        public static BarcodeSelectionBasicOverlay Create(BarcodeSelection barcodeSelection, BarcodeSelectionBasicOverlayStyle style)
        {
            return new BarcodeSelectionBasicOverlay(ArgumentValidation.RequireNotNull(barcodeSelection, nameof(barcodeSelection)), null, style);
        }

        /// <summary>
        /// The brush used for tracked barcodes.
        /// </summary>
        public Brush TrackedBrush
        {
            get
            {
                return Implementation.TrackedBrush;
            }
            set
            {
                Implementation.TrackedBrush = ArgumentValidation.RequireNotNull(value, nameof(TrackedBrush));
            }
        }

        /// <summary>
        /// The brush used for the aimed barcode.
        /// </summary>
        public Brush AimedBrush
        {
            get
            {
                return Implementation.AimedBrush;
            }
            set
            {
                Implementation.AimedBrush = ArgumentValidation.RequireNotNull(value, nameof(AimedBrush));
            }
        }

        /// <summary>
        /// The brush used for the selected barcodes.
        /// </summary>
        public Brush SelectedBrush
        {
            get
            {
                return Implementation.SelectedBrush;
            }
            set
            {
                Implementation.SelectedBrush = ArgumentValidation.RequireNotNull(value, nameof(SelectedBrush));
            }
        }

        /// <summary>
        /// The brush used for barcodes that are being selected.
        /// </summary>
        public Brush SelectingBrush
        {
            get
            {
                return Implementation.SelectingBrush;
            }
            set
            {
                Implementation.SelectingBrush = ArgumentValidation.RequireNotNull(value, nameof(SelectingBrush));
            }
        }

        /// <summary>
        /// If true, visual indicators of the point of interest are drawn.
        /// </summary>
        public bool ShouldShowScanAreaGuides
        {
            get
            {
                return Implementation.ShouldShowScanAreaGuides;
            }
            set
            {
                Implementation.ShouldShowScanAreaGuides = value;
            }
        }

        /// <summary>
        /// If true, hints are shown in the barcode selection basic overlay.
        /// </summary>
        public bool ShouldShowHints
        {
            get
            {
                return Implementation.ShouldShowHints;
            }
            set
            {
                Implementation.ShouldShowHints = value;
            }
        }

        /// <summary>
        /// The viewfinder drawn by the overlay.
        /// </summary>
        public IViewfinder Viewfinder
        {
            get
            {
                return Implementation.Viewfinder;
            }
        }

        /// <summary>
        /// The style.
        /// </summary>
        public BarcodeSelectionBasicOverlayStyle Style
        {
            get
            {
                return Implementation.Style;
            }
        }

        /// <summary>
        /// This color will overlay the whole preview when the camera is frozen.
        /// </summary>
        public Color FrozenBackgroundColor
        {
            get
            {
                return Implementation.FrozenBackgroundColor;
            }
            set
            {
                Implementation.FrozenBackgroundColor = value;
            }
        }

        /// <summary>
        /// This method clears all the selected barcode brushes.
        /// </summary>
        public void ClearSelectedBarcodeBrushes()
        {
            Implementation.ClearSelectedBarcodeBrushes();
        }

        /// <summary>
        /// Sets a custom text to use for the hint asking the user to select a barcode or double tap to freeze the camera preview.
        /// </summary>
        public void SetTextForSelectOrDoubleTapToFreezeHint(string text)
        {
            Implementation.SetTextForSelectOrDoubleTapToFreezeHint(text);
        }

        /// <summary>
        /// Sets a custom text to use for the hint asking the user to tap a barcode to select it.
        /// </summary>
        public void SetTextForTapToSelectHint(string text)
        {
            Implementation.SetTextForTapToSelectHint(text);
        }

        /// <summary>
        /// Sets a custom text to use for the hint asking the user to double tap to unfreeze the camera preview.
        /// </summary>
        public void SetTextForDoubleTapToUnfreezeHint(string text)
        {
            Implementation.SetTextForDoubleTapToUnfreezeHint(text);
        }

        /// <summary>
        /// Sets a custom text to use for the hint asking the user to tap anywhere on the screen to select a barcode.
        /// </summary>
        public void SetTextForTapAnywhereToSelectHint(string text)
        {
            Implementation.SetTextForTapAnywhereToSelectHint(text);
        }

        /// <summary>
        /// Sets a custom text to use for the hint asking the user to aim at a barcode to select it automatically.
        /// </summary>
        public void SetTextForAimToSelectAutoHint(string text)
        {
            Implementation.SetTextForAimToSelectAutoHint(text);
        }

        /// <summary>
        /// Allows the user to provide custom brush provisioning for the aimed barcodes.
        /// </summary>
        public void SetAimedBarcodeBrushProvider(IBarcodeSelectionBrushProvider brushProvider)
        {
            Implementation.SetAimedBarcodeBrushProvider(brushProvider);
        }

        /// <summary>
        /// Allows the user to provide custom brush provisioning for the tracked barcodes.
        /// </summary>
        public void SetTrackedBarcodeBrushProvider(IBarcodeSelectionBrushProvider brushProvider)
        {
            Implementation.SetTrackedBarcodeBrushProvider(brushProvider);
        }
        
        ///<inheritdoc/>
        public void Dispose()
        {
            if (native.HasValue)
            {
                this.native.Implementation.Dispose();
            }
        }

        private static readonly Lazy<IBarcodeSelectionBasicOverlayStatic> StaticRegistry =
            new Lazy<IBarcodeSelectionBasicOverlayStatic>(Container.Resolve<IBarcodeSelectionBasicOverlayStatic>);

        PlatformSafeWrapper<IDataCaptureOverlay> IDataCaptureOverlay.GetPlatformSafeWrapper() => 
            new PlatformSafeWrapper<IDataCaptureOverlay>(this.native.Implementation);
        
        private IBarcodeSelectionBasicOverlay Implementation => this.native.Implementation;
        
        private readonly PlatformSafeWrapper<IBarcodeSelectionBasicOverlay> native;

        private BarcodeSelectionBasicOverlay(BarcodeSelection barcodeSelection,
            DataCaptureView view,
            BarcodeSelectionBasicOverlayStyle? style = null)
        {
            var dict = new Dictionary<string, object>
            {
                { "barcodeSelection", barcodeSelection },
                { "view", view },
                { "style", style },
            };
            var implementation = Container.Resolve<IBarcodeSelectionBasicOverlay>(dict);
            
            this.native = new PlatformSafeWrapper<IBarcodeSelectionBasicOverlay>(implementation);
            this.native.SetOwner(this);
        }
    }
}
