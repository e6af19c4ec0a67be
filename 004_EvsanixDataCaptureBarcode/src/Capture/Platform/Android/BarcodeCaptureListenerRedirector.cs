/*
 * Adapts a public IBarcodeCaptureListener to the native callback interface. Every callback reaches
 * the listener with the public BarcodeCapture given at construction, not the native capture
 * argument. Each scan or update wraps the session proxy in a new BarcodeCaptureSession and
 * disposes the frame data proxy after the listener returns. Observation start and stop are
 * forwarded as well, unlike the event-based implementor.
 */
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Data.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Capture.Platform.Android
{
    internal sealed class BarcodeCaptureListenerRedirector : Java.Lang.Object, IBarcodeCaptureListenerProxy
    {
        private readonly IBarcodeCaptureListener redirector;
        private readonly BarcodeCapture captureMode;

        /// <summary>
        /// Both arguments must be non-null; the capture stored here replaces the proxy argument of
        /// every callback.
        /// </summary>
        public BarcodeCaptureListenerRedirector(IBarcodeCaptureListener listener, BarcodeCapture barcodeCapture)
        {
            redirector = ArgumentValidation.RequireNotNull(listener);
            captureMode = ArgumentValidation.RequireNotNull(barcodeCapture);
        }

        public void OnBarcodeScanned(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy frameData)
        {
            // frameData is disposed when OnBarcodeScanned returns, so the listener should not hold
            // on to it.
            using (frameData)
                redirector.OnBarcodeScanned(captureMode, new BarcodeCaptureSession(session), new FrameDataPlatformWrapper(frameData));
        }

        public void OnSessionUpdated(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy frameData)
        {
            using (frameData)
                redirector.OnSessionUpdated(captureMode, new BarcodeCaptureSession(session), new FrameDataPlatformWrapper(frameData));
        }

        public void OnObservationStarted(BarcodeCaptureProxy barcodeCapture)
        {
            redirector.OnObservationStarted(captureMode);
        }

        public void OnObservationStopped(BarcodeCaptureProxy barcodeCapture)
        {
            redirector.OnObservationStopped(captureMode);
        }
    }
}
