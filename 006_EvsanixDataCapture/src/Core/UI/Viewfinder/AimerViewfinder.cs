/*
 * Wraps a platform IAimerViewfinder behind the public viewfinder type and forwards its two colors
 * and disposal. The public constructor resolves the unnamed registration from Container, while the
 * internal one adopts an existing instance.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Viewfinder.Internals;

namespace Evsanix.DataCapture.Core.UI.Viewfinder
{
	//
	// Summary:
	//     As a viewfinder for the AimerViewfinder, a plus-sign shaped symbol is displayed in
	//     the center of the Evsanix.DataCapture.Core.UI.DataCaptureView.
	public sealed class AimerViewfinder : IViewfinder
	{
		readonly PlatformSafeWrapper<IAimerViewfinder> native;

		internal IAimerViewfinder Implementation => native.Implementation;

		/// <summary>
		/// Used when an implementation already exists. In both constructors, this object becomes
		/// the implementation's owner.
		/// </summary>
		internal AimerViewfinder(IAimerViewfinder implementation)
		{
			this.native = new PlatformSafeWrapper<IAimerViewfinder>(
				implementation.RequireNotNull(nameof(implementation))
			);

			this.native.Implementation.SetOwner(this);
		}

		PlatformSafeWrapper<IViewfinder> IViewfinder.GetPlatformSafeWrapper()
		{
			// Each call creates a new wrapper around the same implementation, viewed through the
			// IViewfinder interface.
			return new PlatformSafeWrapper<IViewfinder>(native.Implementation);
		}

		public AimerViewfinder()
		{
			var implementation = Container.Resolve<IAimerViewfinder>();

			this.native = new PlatformSafeWrapper<IAimerViewfinder>(implementation);

			this.native.Implementation.SetOwner(this);
		}

		public Color FrameColor 
		{ 
			get => this.Implementation.FrameColor;
			
			set => this.Implementation.FrameColor = value;
		}

		public Color DotColor 
		{
			get => this.Implementation.DotColor;
			
			set => this.Implementation.DotColor = value;
		}

		public void Dispose()
		{
			this.Implementation.Dispose();
		}
	}
}
