/*
 * Provides the public popover annotation for one barcode, with all of its state kept in a platform
 * implementation that the container builds. The static constructor registers a factory under the
 * class name, and the instance constructor resolves that same key with a dictionary holding the
 * barcode and the buttons. The factory rejects null for either value and builds the Android proxy
 * from them. After resolving, the constructor stores itself as the implementation's Owner. Every
 * property and Dispose then forwards straight to that implementation.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
    public sealed class BarcodeArPopoverAnnotation : IBarcodeArAnnotation
    {
        static BarcodeArPopoverAnnotation()
        {
            // The key nameof(BarcodeArPopoverAnnotation) must match the one passed to Resolve
            // below. The static constructor runs before any instance constructor, so the factory
            // is always registered before the first Resolve.
            Container.Register<IBarcodeArPopoverAnnotation>(nameof(BarcodeArPopoverAnnotation), (p) =>
            {
                // The dictionary keys come from nameof on these locals, and they must match the
                // parameter names the constructor uses; renaming either side breaks the lookup.
                var barcode = (Barcode.Data.Barcode)ArgumentValidation.RequireNotNull(p[nameof(barcode)],
                    nameof(barcode));
                var buttons = (IList<Popover.BarcodeArPopoverAnnotationButton>)ArgumentValidation
                    .RequireNotNull(p[nameof(buttons)], nameof(buttons));
                return  Platform.Android.BarcodeArPopoverAnnotationProxy.CreateProxy(barcode, buttons);
            });
        }
        
        internal IBarcodeArPopoverAnnotation Implementation { get; }

        /// <summary>
        /// Maps a button index to the button object held by the implementation; the listener
        /// redirector calls this after it has checked the index against Buttons.Count.
        /// </summary>
        internal Popover.BarcodeArPopoverAnnotationButton GetButton(int index)
        {
            return Implementation.GetButton(index);
        }

        public BarcodeArPopoverAnnotation(Barcode.Data.Barcode barcode,
            IList<Popover.BarcodeArPopoverAnnotationButton> buttons)
        {
            Implementation =
                Container.Resolve<IBarcodeArPopoverAnnotation>(nameof(BarcodeArPopoverAnnotation),
                    new Dictionary<string, object> { { nameof(barcode), barcode }, { nameof(buttons), buttons } });
            // Gives the implementation a back-reference to this wrapper, so code holding only the
            // implementation can reach the public object.
            Implementation.Owner = this;
        }

        public BarcodeArAnnotationTrigger AnnotationTrigger
        {
            get => Implementation.AnnotationTrigger;
            set => Implementation.AnnotationTrigger = value;
        }

        public bool EntirePopoverTappable
        {
            get => Implementation.EntirePopoverTappable;
            set => Implementation.EntirePopoverTappable = value;
        }

        public Popover.IBarcodeArPopoverAnnotationListener? Listener
        {
            get => Implementation.Listener;
            set => Implementation.Listener = value;
        }

        /// <summary>
        /// Read-only view of the implementation's button collection; its Count bounds the indices
        /// accepted by GetButton callers.
        /// </summary>
        public IReadOnlyCollection<Popover.BarcodeArPopoverAnnotationButton> Buttons => Implementation.Buttons;

        public Barcode.Data.Barcode Barcode => Implementation.Barcode;

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
