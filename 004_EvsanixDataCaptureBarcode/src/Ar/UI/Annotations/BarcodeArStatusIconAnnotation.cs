/*
 * Provides the public status-icon annotation for one barcode, and it keeps no state of its own.
 * The static constructor registers a factory under the class name that builds the Android proxy
 * from the "barcode" entry. The constructor resolves that key from the container, then sets itself
 * as the implementation's Owner. Every property, including the text, the icon, both colors and the
 * tip flag, reads and writes through the implementation, and Dispose forwards too.
 */
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations
{
    public sealed class BarcodeArStatusIconAnnotation : IBarcodeArAnnotation
    {
        static BarcodeArStatusIconAnnotation()
        {
            Container.Register<IBarcodeArStatusIconAnnotation>(nameof(BarcodeArStatusIconAnnotation), (p) =>
            {
                // This factory has no non-null check, so a null barcode reaches CreateProxy as
                // null.
                var barcode = (Barcode.Data.Barcode)p[nameof(barcode)];
                return Platform.Android.BarcodeArStatusIconAnnotationProxy.CreateProxy(barcode);
            });
        }
        
        internal IBarcodeArStatusIconAnnotation Implementation { get; }

        /// <summary>
        /// The dictionary key nameof(barcode) matches the one the factory reads, so the two names
        /// must stay in step.
        /// </summary>
        public BarcodeArStatusIconAnnotation(Barcode.Data.Barcode barcode)
        {
            Implementation =
                Container.Resolve<IBarcodeArStatusIconAnnotation>(nameof(BarcodeArStatusIconAnnotation),
                    new Dictionary<string, object> { { nameof(barcode), barcode } });
            // Sets the back-reference from the implementation to this wrapper, right after it is
            // resolved.
            Implementation.Owner = this;
        }

        public BarcodeArAnnotationTrigger AnnotationTrigger
        {
            get => Implementation.AnnotationTrigger;
            set => Implementation.AnnotationTrigger = value;
        }

        public bool HasTip
        {
            get => Implementation.HasTip;
            set => Implementation.HasTip = value;
        }

        public Core.UI.Icon.EvsanixIcon? Icon
        {
            get => Implementation.Icon;
            set => Implementation.Icon = value;
        }

        public Barcode.Data.Barcode Barcode => Implementation.Barcode;

        public string Text
        {
            get => Implementation.Text;
            set => Implementation.Text = value;
        }

        /// <summary>
        /// Colors go through as Android.Graphics.Color values; any conversion to a packed int
        /// happens inside the implementation.
        /// </summary>
        public Android.Graphics.Color TextColor
        {
            get => Implementation.TextColor;
            set => Implementation.TextColor = value;
        }

        public Android.Graphics.Color BackgroundColor
        {
            get => Implementation.BackgroundColor;
            set => Implementation.BackgroundColor = value;
        }

        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
