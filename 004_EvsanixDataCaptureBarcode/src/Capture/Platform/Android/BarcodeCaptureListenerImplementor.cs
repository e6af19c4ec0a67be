/*
 * Native listener that turns scan and session-update callbacks into .NET events whose sender is
 * the public BarcodeCapture given at construction. Each callback wraps the session and frame data
 * into new event arguments and disposes the frame data proxy once the handler returns, so handlers
 * should not keep the frame data. Observation start and stop are ignored. IsEmpty reports whether
 * any handler is still attached.
 */
using System;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Data.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Capture.Platform.Android
{
    internal sealed class BarcodeCaptureListenerImplementor : Java.Lang.Object, IBarcodeCaptureListenerProxy
    {
        private readonly BarcodeCapture sender;

        public EventHandler<BarcodeCaptureEventArgs>? OnBarcodeScannedHandler;
        public EventHandler<BarcodeCaptureEventArgs>? OnSessionUpdatedHandler;

        public BarcodeCaptureListenerImplementor(BarcodeCapture sender)
        {
            this.sender = ArgumentValidation.RequireNotNull(sender);
        }

        public void OnBarcodeScanned(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy frameData)
        {
            // The using statement disposes frameData even when no handler is attached.
            using (frameData)
                OnBarcodeScannedHandler?.Invoke(sender,
                    new(sender, new(session), new FrameDataPlatformWrapper(frameData))
                );
        }

        public void OnSessionUpdated(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy frameData)
        {
            using (frameData)
                OnSessionUpdatedHandler?.Invoke(sender,
                    new(sender, new(session), new FrameDataPlatformWrapper(frameData))
                );
        }

        public void OnObservationStarted(BarcodeCaptureProxy barcodeCapture)
        {
            // NOOP
        }

        public void OnObservationStopped(BarcodeCaptureProxy barcodeCapture)
        {
            // NOOP
        }

        /// <summary>
        /// True only when both handler fields are null, meaning callbacks would raise nothing.
        /// </summary>
        public static bool IsEmpty(BarcodeCaptureListenerImplementor value)
        {
            return value.OnBarcodeScannedHandler is null && value.OnSessionUpdatedHandler is null;
        }
    }
}
