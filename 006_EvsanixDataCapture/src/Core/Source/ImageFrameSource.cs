/*
 * Feeds a single bitmap to capture as a frame source by wrapping a platform implementation. The
 * private constructor resolves that implementation from the container under a named registration,
 * passes the bitmap in a parameter dictionary, wraps the result and registers this object as its
 * owner. Create is the only public way to build one. Every state, listener and dispose call then
 * forwards straight to the wrapped implementation.
 */
using Android.Graphics;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Android.Content;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source.Internals;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// An image frame source allows to feed single images directly to data capture modes.
    /// </summary>
    [SuppressMessage("ReSharper", "PartialTypeWithSinglePart")]
    public sealed class ImageFrameSource : IFrameSource
    {
        private readonly PlatformSafeWrapper<IImageFrameSource> native;
        internal IImageFrameSource Implementation => native.Implementation;
        
        private ImageFrameSource(Bitmap image)
        {
            // The bitmap reaches the resolved implementation only through this dictionary entry
            // keyed "image".
            var nativeImpl = Container.Resolve<IImageFrameSource>("IImageFrameSource", new Dictionary<string, object>()
            {
                { "image", image },
            });
            native = new PlatformSafeWrapper<IImageFrameSource>(nativeImpl);
            // SetOwner runs after the wrapper is built, so the implementation is linked back to
            // this public object before Create returns it.
            native.Implementation.SetOwner(this);
        }
        
        /// <summary>
        /// Creates a new `ImageFrameSource` instance.
        /// </summary>
        public static ImageFrameSource Create(Bitmap image) => new ImageFrameSource(image);
        
        /// <inheritdoc />
        public Task<bool> SwitchToDesiredStateAsync(FrameSourceState state)
        {
            return Implementation.SwitchToDesiredStateAsync(state);
        }
        
        /// <inheritdoc />
        public FrameSourceState DesiredState => Implementation.DesiredState;
        
        /// <inheritdoc />
        public FrameSourceState CurrentState => Implementation.CurrentState;
        
        /// <inheritdoc />
        public void AddListener(IFrameSourceListener listener)
        {
            Implementation.AddListener(listener);
        }

        /// <inheritdoc />
        public void RemoveListener(IFrameSourceListener listener)
        {
            Implementation.RemoveListener(listener);
        }

        /// <inheritdoc />
        public void Dispose() => Implementation.Dispose();
    }

}
