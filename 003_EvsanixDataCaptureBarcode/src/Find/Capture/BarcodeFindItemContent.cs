using Android.Graphics;
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Find.Capture
{
    /// <summary>
    /// Additional content to be displayed when the item is found.
    /// </summary>
    public class BarcodeFindItemContent : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFindItemContent> native;

        internal IBarcodeFindItemContent Implementation { get => native.Implementation; }

        internal BarcodeFindItemContent(IBarcodeFindItemContent implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeFindItemContent>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeFindItemContent"/> class.
        /// </summary>
        /// <param name="info">The primary information to display when the item is found.</param>
        /// <param name="additionalInfo">Additional information to display on the same line as the primary information when the item is found.</param>
        /// <param name="image">Image to be displayed when the item is found, aside the primary information.</param>
        public BarcodeFindItemContent(string info, string additionalInfo, Bitmap image)
        {
            var arguments = new Dictionary<string, object>
            {
                { nameof(info), info },
                { nameof(additionalInfo), additionalInfo },
                { nameof(image), image }
            };

            var wrapped = Container.Resolve<IBarcodeFindItemContent>(arguments);
            native = new PlatformSafeWrapper<IBarcodeFindItemContent>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// The primary information to display when the item is found.
        /// </summary>
        public string Info { get => Implementation.Info; }

        /// <summary>
        /// Additional information to display on the same line as the primary information when the item is found.
        /// </summary>
        public string AdditionalInfo { get => Implementation.AdditionalInfo; }

        /// <summary>
        /// Image to be displayed when the item is found, aside the primary information.
        /// </summary>
        public Bitmap Image { get => Implementation.Image; }

        public void Dispose()
        {
            if (native.HasValue)
            {
                Implementation.Dispose();
            }
        }
    }
}
