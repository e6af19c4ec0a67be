using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Common.Internals;

using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Find.Capture
{
    /// <summary>
    /// Barcode and additional info to lookup.
    /// </summary>
    public class BarcodeFindItem : IDisposable
    {
        readonly PlatformSafeWrapper<IBarcodeFindItem> native;

        internal IBarcodeFindItem Implementation { get => native.Implementation; }

        internal BarcodeFindItem(IBarcodeFindItem implementation)
        {
            var wrapped = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
            native = new PlatformSafeWrapper<IBarcodeFindItem>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BarcodeFindItem"/> class with a <see cref="BarcodeFindItemSearchOptions"/>
        /// and the associated <see cref="BarcodeFindItemContent"/>.
        /// </summary>
        /// <param name="searchOptions">Item to be searched.</param>
        /// <param name="content">Additional content to be displayed when item gets found, requires in-app <see cref="IBarcodeFindTransformer"/>.</param>
        public BarcodeFindItem(BarcodeFindItemSearchOptions searchOptions, BarcodeFindItemContent content)
        {
            var arguments = new Dictionary<string, object>
            {
                { nameof(searchOptions), searchOptions },
                { nameof(content), content }
            };

            var wrapped = Container.Resolve<IBarcodeFindItem>(arguments);
            native = new PlatformSafeWrapper<IBarcodeFindItem>(wrapped);
            native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Item to be searched.
        /// </summary>
        public BarcodeFindItemSearchOptions SearchOptions { get=> Implementation.SearchOptions; }

        /// <summary>
        /// Additional content to be displayed when item gets found.
        /// </summary>
        public BarcodeFindItemContent Content { get => Implementation.Content; }

        public void Dispose()
        {
            if (native.HasValue)
            {
                native.Implementation.Dispose();
            }
        }
    }
}
