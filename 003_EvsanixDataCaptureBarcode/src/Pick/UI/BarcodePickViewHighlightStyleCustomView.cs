/*
 * Highlight style that lets the app supply its own overlay views, forwarding every setting to a
 * platform object resolved at construction. The custom view provider, the status icon settings and
 * the size minimums are all stored on the implementation, and each getter reads its value back
 * from there.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickViewHighlightStyleCustomView : IBarcodePickViewHighlightStyle, IDisposable
    {
        private readonly PlatformSafeWrapper<Internals.IBarcodePickViewHighlightStyleCustomView> native;

        private Internals.IBarcodePickViewHighlightStyleCustomView Implementation => native.Implementation;

        public BarcodePickViewHighlightStyleCustomView()
        {
            var impl = Container.Resolve<Internals.IBarcodePickViewHighlightStyleCustomView>();
            native = new PlatformSafeWrapper<Internals.IBarcodePickViewHighlightStyleCustomView>(impl);
            native.SetOwner(this);
        }

        /// <summary>
        /// Forwarded flag; its effect on view sizing is decided by the implementation.
        /// </summary>
        public bool FitViewsToBarcode
        {
            get => Implementation.FitViewsToBarcode;
            set => Implementation.FitViewsToBarcode = value;
        }

        /// <summary>
        /// Null is not rejected here and is stored as is.
        /// </summary>
        public IBarcodePickViewHighlightStyleCustomViewProvider CustomViewProvider
        {
            get => Implementation.CustomViewProvider;
            set => Implementation.CustomViewProvider = value;
        }

        public BarcodePickStatusIconSettings StatusIconSettings
        {
            get => Implementation.StatusIconSettings;
            set => Implementation.StatusIconSettings = value;
        }

        /// <summary>
        /// The width and height minimums are ints passed through unchecked, so zero or negative
        /// values reach the implementation.
        /// </summary>
        public int MinimumHighlightWidth
        {
            get => Implementation.MinimumHighlightWidth;
            set => Implementation.MinimumHighlightWidth = value;
        }

        public int MinimumHighlightHeight
        {
            get => Implementation.MinimumHighlightHeight;
            set => Implementation.MinimumHighlightHeight = value;
        }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
