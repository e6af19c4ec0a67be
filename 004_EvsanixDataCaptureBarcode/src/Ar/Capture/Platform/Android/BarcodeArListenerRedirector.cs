/*
 * Forwards native AR listener callbacks to one user-supplied IBarcodeArListener.
 * BarcodeArProxy.AddListener creates one redirector per distinct listener. On a session update it
 * swaps the native proxy arguments for managed wrappers and supplies the owning BarcodeAr as
 * sender. Observation start and stop are not forwarded.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Data.Platform.Android;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Core.Source.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    internal class BarcodeArListenerRedirector : Java.Lang.Object, IBarcodeArListenerProxy
    {
        private readonly IBarcodeArListener redirector;
        private readonly BarcodeAr sender;

        public BarcodeArListenerRedirector(IBarcodeArListener listener, BarcodeAr sender)
        {
            redirector = ArgumentValidation.RequireNotNull(listener, nameof(listener));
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
            // The frame data is disposed once the listener's OnSessionUpdated returns, so the
            // wrapper it was given must not be used after that.
            using (frameData)
            {
                redirector.OnSessionUpdated(
                    sender,
                    new BarcodeArSession(session),
                    new FrameDataPlatformWrapper(frameData)
                );
            }
        }
    }
}
