/*
 * A circular selection area is set by its radius and built only through Create. The radius is
 * passed to the container as the argument "radius". The implementation is wrapped, its owner is
 * set to this object, and a new ILocationSelection wrapper can be handed out around the same
 * implementation.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.Area {

  public sealed class RadiusLocationSelection : ILocationSelection, IDisposable {
    private readonly PlatformSafeWrapper<IRadiusLocationSelection> native;

    internal IRadiusLocationSelection Implementation {
      get {
        return native.Implementation;
      }
    }

    private RadiusLocationSelection (FloatWithUnit radius)
    {
      IRadiusLocationSelection implementation = Container.Resolve<IRadiusLocationSelection> (new Dictionary<string, object> {
        { "radius", radius }
      });
      native = new PlatformSafeWrapper<IRadiusLocationSelection> (implementation);
      native.Implementation.SetOwner (this);
    }

    /// <summary>
    /// Each call makes a new wrapper around the same implementation, so every wrapper reaches the
    /// same native object.
    /// </summary>
    public PlatformSafeWrapper<ILocationSelection> GetPlatformSafeWrapper ()
    {
      return new PlatformSafeWrapper<ILocationSelection> (native.Implementation);
    }

    public static RadiusLocationSelection Create (FloatWithUnit radius)
    {
      return new RadiusLocationSelection (radius);
    }

    public FloatWithUnit Radius {
      get {
        return Implementation.Radius;
      }
    }

    /// <summary>
    /// Disposes the implementation only when the wrapper holds one.
    /// </summary>
    public void Dispose ()
    {
      if (native.HasValue) {
        native.Implementation.Dispose ();
      }
    }
  }
}
