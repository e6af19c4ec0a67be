/*
 * Wraps a platform viewfinder animation whose only setting, looping, is fixed at construction. The
 * public constructor resolves the unnamed registration with that flag, and the internal one adopts
 * an existing implementation.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Viewfinder.Internals;

namespace Evsanix.DataCapture.Core.UI.Viewfinder
{
	//
	// Summary:
	//     Allows the animation of the rectangular viewfinder.
	public sealed class RectangularViewfinderAnimation : IDisposable
	{
		readonly PlatformSafeWrapper<IRectangularViewfinderAnimation> native;

		internal IRectangularViewfinderAnimation Implementation => native.Implementation;

		internal RectangularViewfinderAnimation(
			IRectangularViewfinderAnimation implementation
		)
		{
			this.native = new PlatformSafeWrapper<IRectangularViewfinderAnimation>(
				implementation.RequireNotNull(nameof(implementation))
			);

			this.native.Implementation.SetOwner(this);
		}
		
		//
		// Summary:
		//     Initializes an animation for the rectangular viewfinder.
		//
		// Parameters:
		//   looping:
		//     Whether or not the animation should loop indefinitely.
		public RectangularViewfinderAnimation(
			bool looping
		)
		{
			// nameof(looping) makes the key the string "looping", so renaming the parameter also
			// renames the key the factory receives.
			var implementation = Container.Resolve<IRectangularViewfinderAnimation>(
				new Dictionary<string, object>()
				{
					{ nameof(looping), looping },
				}
			);

			this.native = new PlatformSafeWrapper<IRectangularViewfinderAnimation>(implementation);

			this.native.Implementation.SetOwner(this);
		}
		
		/// <summary>
		/// Read-only, so changing looping means creating a new animation.
		/// </summary>
		public bool Looping => this.Implementation.Looping;

		public void Dispose()
		{
			this.Implementation.Dispose();
		}
	}
}
