/*
 * Adapts native AR listener callbacks into a .NET event. BarcodeArProxy registers one shared
 * instance of this class with the Java side. Each session update is wrapped in managed session and
 * frame-data objects and raised to the handlers attached to OnSessionUpdatedHandler. Observation
 * start and stop callbacks are accepted and ignored.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.Data.Platform.Android;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Source.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    internal class BarcodeArListenerImplementor : Java.Lang.Object, IBarcodeArListenerProxy
    {
        /// <summary>
        /// Passed as the event sender and stored in the event args, so handlers see the managed
        /// BarcodeAr rather than the native proxy that the callback receives.
        /// </summary>
        private readonly BarcodeAr sender;

        public EventHandler<BarcodeArEventArgs> OnSessionUpdatedHandler;

        public BarcodeArListenerImplementor(BarcodeAr sender)
        {
            this.sender = ArgumentValidation.RequireNotNull(sender, nameof(sender));
        }

        public void OnObservationStarted(BarcodeArProxy barcodeAr)
        {
        }

        public void OnObservationStopped(BarcodeArProxy barcodeAr)
        {
        }

        public void OnSessionUpdated(BarcodeArProxy barcodeAr, BarcodeArSessionProxy session, IFrameDataProxy frameData)
        {
            // The frame data proxy is disposed as soon as every handler has returned, so a handler
            // that keeps the FrameDataPlatformWrapper beyond its own return holds a disposed
            // proxy.
            using (frameData)
            {
                OnSessionUpdatedHandler?.Invoke(
                    sender,
                    new BarcodeArEventArgs(
                        sender,
                        new BarcodeArSession(session),
                        new FrameDataPlatformWrapper(frameData)
                    )
                );
            }
        }

        /// <summary>
        /// Passed to EventHelper by the SessionUpdated remove accessor; it turns true once the last
        /// handler has been detached. The value must be non-null, because it is dereferenced.
        /// </summary>
        public static bool IsEmpty(BarcodeArListenerImplementor value)
        {
            return value.OnSessionUpdatedHandler == null;
        }
    }
}
