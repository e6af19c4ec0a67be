/*
 * Adapts a public popover listener to the proxy listener interface that the Java side calls.
 * Callbacks arrive with platform proxies, and this class forwards them using the managed
 * annotation it was built with, plus the managed button looked up by index. Button taps whose
 * index falls outside the annotation's button range are dropped.
 */
using System;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android
{
    class BarcodeArPopoverAnnotationListenerRedirector : Java.Lang.Object, IBarcodeArPopoverAnnotationListenerProxy
    {
        private readonly IBarcodeArPopoverAnnotationListener redirector;
        private readonly BarcodeArPopoverAnnotation annotation;

        public BarcodeArPopoverAnnotationListenerRedirector(IBarcodeArPopoverAnnotationListener listener, BarcodeArPopoverAnnotation annotation)
        {
            redirector = ArgumentValidation.RequireNotNull(listener, nameof(listener));
            this.annotation = ArgumentValidation.RequireNotNull(annotation, nameof(annotation));
        }

        /// <summary>
        /// The index must be in [0, Buttons.Count). With 3 buttons, index 3 returns false and the
        /// tap is ignored.
        /// </summary>
        private bool IsValidIndex(int index)
        {
            return index >= 0 && index < annotation.Buttons.Count;
        }

        public void OnPopoverButtonTapped(BarcodeArPopoverAnnotationProxy annotationProxy, BarcodeArPopoverAnnotationButtonProxy buttonProxy, int buttonIndex)
        {
            if (!IsValidIndex(buttonIndex))
            {
                return;
            }
            
            // The incoming proxies are ignored, and the button is looked up again on the managed
            // annotation by index.
            redirector.OnPopoverButtonTapped(annotation, annotation.GetButton(buttonIndex), buttonIndex);
        }

        /// <summary>
        /// Popover taps are forwarded with no check.
        /// </summary>
        public void OnPopoverTapped(BarcodeArPopoverAnnotationProxy annotationProxy)
        {
            redirector.OnPopoverTapped(annotation);
        }
    }
}
