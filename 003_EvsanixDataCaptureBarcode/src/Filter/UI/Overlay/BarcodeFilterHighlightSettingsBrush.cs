using System;

using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay
{
    /// <summary>
    /// Configuration object for highlighting filtered barcodes.
    /// </summary>
    public class BarcodeFilterHighlightSettingsBrush : IBarcodeFilterHighlightSettings, IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFilterHighlightSettingsBrush> native;

        internal IBarcodeFilterHighlightSettingsBrush Implementation => native.Implementation;

        internal BarcodeFilterHighlightSettingsBrush(Brush brush)
        {
            var arguments = new System.Collections.Generic.Dictionary<string, object>
            {
                { "brush", brush },
            };

            var wrapped = Container.Resolve<IBarcodeFilterHighlightSettingsBrush>(arguments);
            native = new PlatformSafeWrapper<IBarcodeFilterHighlightSettingsBrush>(wrapped);
            native.Implementation.SetOwner(this);
        }

        internal BarcodeFilterHighlightSettingsBrush(IBarcodeFilterHighlightSettingsBrush implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeFilterHighlightSettingsBrush>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Create a new <see cref="BarcodeFilterHighlightSettingsBrush"/> with the given brush.
        /// </summary>
        /// <param name="brush"><see cref="Brush"/> that should be used to highlight filtered barcodes</param>
        public static IBarcodeFilterHighlightSettings Create(Brush brush)
        {
            return new BarcodeFilterHighlightSettingsBrush(brush);
        }

        /// <summary>
        /// Brush used for highlighting filtered barcodes.
        /// </summary>
        public Brush Brush { get => Implementation.Brush; }

        /// <summary>
        /// Type of highlight for filtered barcodes.
        /// </summary>
        public BarcodeFilterHighlightType HighlightType { get => Implementation.HighlightType; }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
