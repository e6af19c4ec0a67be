/*
 * Internal contract for a platform barcode capture: its context, enabled state, point of interest,
 * settings applied asynchronously and feedback. Results arrive in two ways, through added
 * listeners and through two events, and each implementation is tied to its public owner and is
 * disposable.
 */
using System;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Capture.Internals
{
    internal interface IBarcodeCapture : IOwnedBy<BarcodeCapture>, IDataCaptureMode, IDisposable
    {
        DataCaptureContext Context { get; }

        /// <summary>
        /// Static, so a single camera-settings factory is shared by all implementations rather than
        /// kept per instance.
        /// </summary>
        public static Func<CameraSettings> RecommendedCameraSettings { get; set; }

        bool Enabled { get; set; }

        #nullable enable

        PointWithUnit? PointOfInterest { get; set; }

        Task ApplySettingsAsync(BarcodeCaptureSettings settings);

        BarcodeCaptureFeedback Feedback { get; set; }
        
        void AddListener(IBarcodeCaptureListener listener);
        void RemoveListener(IBarcodeCaptureListener listener);
                
        event EventHandler<BarcodeCaptureEventArgs>? BarcodeScanned;
        event EventHandler<BarcodeCaptureEventArgs>? SessionUpdated;
    }
}
