/*
 * Keeps one provider delegate for each of the four brush kinds (tracked, aimed, selected and
 * selecting), each mapping an overlay style to a brush. The registration methods store or replace
 * a delegate. The getters pass the style through to the matching delegate and throw
 * InvalidOperationException while it is still null, so every kind must be registered before its
 * default brush is read. The kinds are independent: registering one leaves the other three unset.
 */
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Internals
{
    class BarcodeSelectionBasicOverlayStatic : IBarcodeSelectionBasicOverlayStatic
    {
        /// <summary>
        /// All four fields stay null until their Register method runs.
        /// </summary>
        private Func<BarcodeSelectionBasicOverlayStyle, Brush>? defaultTrackedBrushProvider;
        private Func<BarcodeSelectionBasicOverlayStyle, Brush>? defaultAimedBrushProvider;
        private Func<BarcodeSelectionBasicOverlayStyle, Brush>? defaultSelectedBrushProvider;
        private Func<BarcodeSelectionBasicOverlayStyle, Brush>? defaultSelectingBrushProvider;
        
        #region Getter
        public Brush GetDefaultTrackedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            if (defaultTrackedBrushProvider == null)
            {
                throw new InvalidOperationException("DefaultTrackedBrush provider not registered");
            }
            // The style is handed straight to the provider and its brush is returned as given,
            // with no caching here.
            return this.defaultTrackedBrushProvider(style);
        }

        public Brush GetDefaultAimedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            if (defaultAimedBrushProvider == null)
            {
                throw new InvalidOperationException("DefaultAimedBrush provider not registered");
            }
            return this.defaultAimedBrushProvider(style);
        }

        public Brush GetDefaultSelectedBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            if (defaultSelectedBrushProvider == null)
            {
                throw new InvalidOperationException("DefaultSelectedBrush provider not registered");
            }
            return this.defaultSelectedBrushProvider(style);
        }

        public Brush GetDefaultSelectingBrushForStyle(BarcodeSelectionBasicOverlayStyle style)
        {
            if (defaultSelectingBrushProvider == null)
            {
                throw new InvalidOperationException("DefaultSelectingBrush provider not registered");
            }
            return this.defaultSelectingBrushProvider(style);
        }
        #endregion
        
        #region Registration
        /// <summary>
        /// A later call overwrites the earlier provider. Passing null returns the kind to the
        /// unregistered state, so its getter throws again.
        /// </summary>
        public void RegisterDefaultTrackedBrushProvider(Func<BarcodeSelectionBasicOverlayStyle, Brush> provider)
        {
            this.defaultTrackedBrushProvider = provider;
        }

        public void RegisterDefaultAimedBrushProvider(Func<BarcodeSelectionBasicOverlayStyle, Brush> provider)
        {
            this.defaultAimedBrushProvider = provider;
        }

        public void RegisterDefaultSelectedBrushProvider(Func<BarcodeSelectionBasicOverlayStyle, Brush> provider)
        {
            this.defaultSelectedBrushProvider = provider;
        }

        /// <summary>
        /// Works the same way as the other three registration methods and affects only the
        /// selecting brush default.
        /// </summary>
        public void RegisterDefaultSelectingBrushProvider(Func<BarcodeSelectionBasicOverlayStyle, Brush> provider)
        {
            this.defaultSelectingBrushProvider = provider;
        }
        #endregion
    }
}
