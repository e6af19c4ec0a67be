using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Common;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source.Internals;

namespace Evsanix.DataCapture.Core.Source
{
    public class ImageFrameSource : IFrameSource, IDisposable
    {
        internal IImageFrameSource Implementation { get; }

        static ImageFrameSource()
        {
            Container.Register<IImageFrameSource>("ImageFrameSource", (IDictionary<string, object> p) =>
            {
                var bitmap = (Android.Graphics.Bitmap)p["bitmap"];
                return Platform.Android.ImageFrameSourceProxy.CreateProxy(bitmap);
            });
        }

        private ImageFrameSource(Android.Graphics.Bitmap bitmap)
        {
            Implementation = Container.Resolve<IImageFrameSource>("ImageFrameSource", new Dictionary<string, object>
            {
                { "bitmap", bitmap }
            });
            Implementation.Owner = this;
        }

        public static ImageFrameSource Create(Android.Graphics.Bitmap bitmap)
        {
            return new ImageFrameSource(bitmap);
        }

        public Task<bool> SwitchToDesiredStateAsync(FrameSourceState state) => Implementation.SwitchToDesiredStateAsync(state);

        /// <summary>
        /// Specifies the desired <see cref="FrameSourceState" />.
        /// This can be used to start or stop frame interaction on demand.
        /// Always use <see cref="SwitchToDesiredStateAsync" /> to change the desired state.
        /// </summary>
        public FrameSourceState DesiredState => Implementation.DesiredState;

        /// <summary>
        /// Specifies current <see cref="FrameSourceState" />.
        /// This is not equivalent to the desired state and can not be set directly.
        /// It gets only updated as soon a the desired state changes are processed.
        /// </summary>
        public FrameSourceState CurrentState => Implementation.CurrentState;

        /// <summary>
        /// Registers a <see cref="IFrameSourceListener" /> to get notified when new frames are available.
        /// </summary>
        /// <param name="listener"><see cref="IFrameSourceListener" /> instance to receive new frames.</param>
        public void AddListener(IFrameSourceListener listener)
        {
            Implementation.AddListener(listener);
        }

        /// <summary>
        /// Unregisters a previously registered <see cref="IFrameSourceListener" />.
        /// </summary>
        /// <param name="listener"><see cref="IFrameSourceListener" /> instance to remove.</param>
        public void RemoveListener(IFrameSourceListener listener)
        {
            Implementation.RemoveListener(listener);
        }

        public void Dispose() => Implementation.Dispose();
    }
}
