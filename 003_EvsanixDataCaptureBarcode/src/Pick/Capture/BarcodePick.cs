/*
 * Wraps a pick-mode capture object whose implementation the Container builds from a context,
 * settings and a product provider. The constructor passes all three through RequireNotNull before
 * resolving, and the listener methods do the same with each listener. The item-data commands pass
 * their strings on unchecked. SessionUpdated handlers and all listeners are held by the
 * implementation, and recommended camera settings come from a lazily resolved static registry.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Pick.Data;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    public class BarcodePick : IDisposable
    {
        private readonly PlatformSafeWrapper<IBarcodePick> native;
        internal IBarcodePick Implementation => native.Implementation;
        
        /// <summary>
        /// Resolved once, on the first read of RecommendedCameraSettings.
        /// </summary>
        private static readonly Lazy<IBarcodePickStatic> StaticRegistry =
            new Lazy<IBarcodePickStatic>(Container.Resolve<IBarcodePickStatic>);

        /// <summary>
        /// Calls the registry on each read; nothing is cached here.
        /// </summary>
        public static CameraSettings RecommendedCameraSettings => StaticRegistry.Value.GetRecommendedCameraSettings();

        public BarcodePick(DataCaptureContext dataCaptureContext,
            BarcodePickSettings settings,
            IBarcodePickProductProvider productProvider)
        {
            // Each argument goes through RequireNotNull inside the initializer, in order, before
            // the container is called.
            IBarcodePick impl = Container.Resolve<IBarcodePick>(new Dictionary<string, object>
            {
                { "dataCaptureContext", ArgumentValidation.RequireNotNull(dataCaptureContext, nameof(dataCaptureContext)) },
                {
                    "settings",
                    ArgumentValidation.RequireNotNull(settings, nameof(settings))
                },
                {
                    "productProvider",
                    ArgumentValidation.RequireNotNull(productProvider, nameof(productProvider))
                }
            });
            
            native = new PlatformSafeWrapper<IBarcodePick>(impl);
            native.SetOwner(this);
        }

        public void AddScanningListener(IBarcodePickScanningListener listener) =>
            Implementation.AddScanningListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

        public void RemoveScanningListener(IBarcodePickScanningListener listener) =>
            Implementation.RemoveScanningListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

        public void AddListener(IBarcodePickListener listener) =>
            Implementation.AddListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

        public void RemoveListener(IBarcodePickListener listener) =>
            Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

        /// <summary>
        /// Returns the implementation's task without awaiting it; the data string is not checked
        /// here.
        /// </summary>
        public Task<BarcodePickAction> SelectItemWithDataAsync(string data) =>
            Implementation.SelectItemWithDataAsync(data);

        public void ConfirmActionForItemWithData(string data) =>
            Implementation.ConfirmActionForItemWithData(data);

        public void CancelActionForItemWithData(string data) =>
            Implementation.CancelActionForItemWithData(data);

        /// <summary>
        /// Subscriptions go straight to the implementation's event, not to a field of this class.
        /// </summary>
        public event EventHandler<SessionUpdatedEventArgs> SessionUpdated
        {
            add => Implementation.SessionUpdated += value;
            remove => Implementation.SessionUpdated -= value;
        }

        /// <summary>
        /// Releases the implementation only while the wrapper still holds one.
        /// </summary>
        public void Dispose()
        {
            if (native.HasValue)
            {
                ((IDisposable)native.Implementation).Dispose();
            }
        }
    }
}
