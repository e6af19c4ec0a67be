using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover
{
    /// <summary>
    /// The BarcodeArPopover button.
    /// </summary>
    public class BarcodeArPopoverAnnotationButton : IDisposable
    {
        static BarcodeArPopoverAnnotationButton()
        {
            Container.Register<IBarcodeArPopoverAnnotationButton>(nameof(BarcodeArPopoverAnnotationButton), (p) =>
            {
                var icon = (Core.UI.Icon.EvsanixIcon)p[nameof(icon)];
                var text = (string)p[nameof(text)];
                return  Platform.Android.BarcodeArPopoverAnnotationButtonProxy.CreateProxy(icon, text);
            });
        }
        
        internal IBarcodeArPopoverAnnotationButton Implementation { get; }

        /// <summary>
        /// Initializes a new instance of <see cref="BarcodeArPopoverAnnotationButton"/> using a specified icon and text.
        /// </summary>
        /// <param name="icon">The icon to be used for the button. Use <c>null</c> if text-only button should be created.</param>
        /// <param name="text">The text to be displayed in the button.</param>
        public BarcodeArPopoverAnnotationButton(Core.UI.Icon.EvsanixIcon? icon, string text)
        {
            Implementation =
                Container.Resolve<IBarcodeArPopoverAnnotationButton>(nameof(BarcodeArPopoverAnnotationButton),
                    new Dictionary<string, object> { { nameof(icon), icon! }, { nameof(text), text } });
            Implementation.Owner = this;
        }

        /// <summary>
        /// Gets the button's text.
        /// </summary>
        public string Text => Implementation.Text;

        /// <summary>
        /// Gets or sets the text size.
        /// </summary>
        public float TextSize
        {
            get => Implementation.TextSize;
            set => Implementation.TextSize = value;
        }

        /// <summary>
        /// Gets or sets the <see cref="Android.Graphics.Typeface"/>.
        /// </summary>
        public Android.Graphics.Typeface Typeface
        {
            get => Implementation.Typeface;
            set => Implementation.Typeface = value;
        }

        /// <summary>
        /// Gets or sets the text <see cref="Android.Graphics.Color"/>.
        /// </summary>
        public Android.Graphics.Color TextColor
        {
            get => Implementation.TextColor;
            set => Implementation.TextColor = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a user interaction is enabled.
        /// </summary>
        public bool Enabled
        {
            get => Implementation.Enabled;
            set => Implementation.Enabled = value;
        }

        /// <summary>
        /// Gets the button's icon.
        /// </summary>
        public Core.UI.Icon.EvsanixIcon? Icon => Implementation.Icon;

        /// <inheritdoc/>
        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
