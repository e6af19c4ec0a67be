/*
 * Contract behind the public BarcodeAr mode: an owner back-link, disposal, feedback, asynchronous
 * settings application, listener management and the session update event. BarcodeAr forwards every
 * member to an implementation of this interface.
 */
using Evsanix.DataCapture.Barcode.Ar.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Common;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Internals
{
    internal interface IBarcodeAr : IOwnedBy<BarcodeAr>, IDisposable
    {
        public static Func<CameraSettings> RecommendedCameraSettings { get; set; }

        BarcodeArFeedback Feedback { get; set; }

        Task ApplySettingsAsync(BarcodeArSettings settings);

        void AddListener(IBarcodeArListener listener);

        void RemoveListener(IBarcodeArListener listener);
        
        /// <summary>
        /// BarcodeAr forwards its own SessionUpdated subscriptions to this event.
        /// </summary>
        event EventHandler<BarcodeArEventArgs> SessionUpdated;
    }
}
