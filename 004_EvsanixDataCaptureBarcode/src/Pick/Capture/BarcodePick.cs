using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Pick.Capture.Internals;
using Evsanix.DataCapture.Barcode.Pick.Data;
using Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Pick.Capture
{
    public class BarcodePick : IDisposable
    {
        static BarcodePick()
        {
            Container.Register<IBarcodePick>(
              "BarcodePick",
              p => 
                BarcodePickProxy.Create(
                (DataCaptureContext)p["dataCaptureContext"], 
                (BarcodePickSettings)p["settings"],
                (IBarcodePickProductProvider)p["productProvider"]
                )
            );
      }

        internal IBarcodePick Implementation { get; private set; }

        public BarcodePick(DataCaptureContext dataCaptureContext,
                           BarcodePickSettings settings,
                           IBarcodePickProductProvider productProvider)
        {
            Implementation = Container.Resolve<IBarcodePick>("BarcodePick",
                                                              new Dictionary<string, object>
                                                              {
                                                                  { "dataCaptureContext", ArgumentValidation.RequireNotNull(dataCaptureContext, "dataCaptureContext") },
                                                                  { "settings", ArgumentValidation.RequireNotNull(settings, "settings") },
                                                                  { "productProvider", ArgumentValidation.RequireNotNull(productProvider, "productProvider") }
                                                              });
            Implementation.Owner = this;
        }

        /// <summary>
        /// Gets camera settings that are specific for BarcodePick.
        /// </summary>
        /// <returns>The recommended camera settings.</returns>
        public static CameraSettings RecommendedCameraSettings => IBarcodePick.RecommendedCameraSettings.Invoke();

        /// <summary>
        /// Register a listener to get informed about scanning bursts.
        /// </summary>
        /// <param name="listener">The listener to get notified about processed frames.</param>
        public void AddScanningListener(IBarcodePickScanningListener listener)
        {
            Implementation.AddScanningListener(ArgumentValidation.RequireNotNull(listener, "listener"));
        }

        /// <summary>
        /// Remove a scanning listener by specifying its instance.
        /// </summary>
        /// <param name="listener">The scanning listener to remove from receiving updates.</param>
        public void RemoveScanningListener(IBarcodePickScanningListener listener)
        {
            Implementation.RemoveScanningListener(ArgumentValidation.RequireNotNull(listener, "listener"));
        }

        /// <summary>
        /// Register a listener to get informed about changes in the barcode pick mode.
        /// </summary>
        /// <param name="listener">The listener to get notified about processed frames.</param>
        public void AddListener(IBarcodePickListener listener)
        {
            Implementation.AddListener(ArgumentValidation.RequireNotNull(listener, "listener"));
        }

        /// <summary>
        /// Remove a listener by specifying its instance.
        /// </summary>
        /// <param name="listener">The listener to remove from receiving updates.</param>
        public void RemoveListener(IBarcodePickListener listener)
        {
            Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener, "listener"));
        }

        public Task<BarcodePickAction> SelectItemWithDataAsync(string data)
        {
            return Implementation.SelectItemWithDataAsync(data);
        }

        public void ConfirmActionForItemWithData(string data)
        {
            Implementation.ConfirmActionForItemWithData(data);
        }

        public void CancelActionForItemWithData(string data)
        {
            Implementation.CancelActionForItemWithData(data);
        }

        public event EventHandler<SessionUpdatedEventArgs> SessionUpdated
        {
            add { Implementation.SessionUpdated += value; }
            remove { Implementation.SessionUpdated -= value; }
        }

        public void Dispose()
        {
            ((IDisposable)Implementation).Dispose();
        }
    }
}
