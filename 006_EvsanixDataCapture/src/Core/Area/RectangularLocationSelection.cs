/*
 * A rectangular selection area is built either from a full size or from one side plus an aspect
 * ratio. Each way uses its own named container registration. The factory methods choose between
 * width and height through the createWithWidth flag. The wrapper and owner setup, and the guarded
 * Dispose, work the same as in the radius selection.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;

namespace Evsanix.DataCapture.Core.Area {

  public sealed class RectangularLocationSelection : ILocationSelection, IDisposable {
    /// <summary>
    /// Registration names that tell the container which implementation to build: the size-based one
    /// or the side-plus-ratio one.
    /// </summary>
    internal const string WithSizeRegistrar = "WithSizeRegistrar";
    internal const string WithUnitRegistrar = "WithUnitRegistrar";

    private readonly PlatformSafeWrapper<IRectangularLocationSelection> native;

    private IRectangularLocationSelection Implementation {
      get {
        return native.Implementation;
      }
    }

    private RectangularLocationSelection (SizeWithUnit size)
    {
      // The size is passed under the argument name "size", which the WithSizeRegistrar
      // registration has to accept.
      IRectangularLocationSelection implementation = Container.Resolve<IRectangularLocationSelection> (WithSizeRegistrar, new Dictionary<string, object> {
        { "size", size }
      });
      native = new PlatformSafeWrapper<IRectangularLocationSelection> (implementation);
      native.Implementation.SetOwner (this);
    }

    /// <summary>
    /// withUnit is the width when createWithWidth is true and the height when it is false. The
    /// argument names "withUnit", "aspectRatio" and "createWithWidth" must match the
    /// WithUnitRegistrar registration.
    /// </summary>
    private RectangularLocationSelection (FloatWithUnit withUnit, float aspectRatio, bool createWithWidth = false)
    {
      IRectangularLocationSelection implementation = Container.Resolve<IRectangularLocationSelection> (WithUnitRegistrar, new Dictionary<string, object> {
        { "withUnit", withUnit },
        { "aspectRatio", aspectRatio },
        { "createWithWidth", createWithWidth }
      });
      native = new PlatformSafeWrapper<IRectangularLocationSelection> (implementation);
      native.Implementation.SetOwner (this);
    }

    /// <summary>
    /// Implemented explicitly, so it can only be called through an ILocationSelection reference.
    /// </summary>
    PlatformSafeWrapper<ILocationSelection> ILocationSelection.GetPlatformSafeWrapper ()
    {
      return new PlatformSafeWrapper<ILocationSelection> (native.Implementation);
    }

    public static RectangularLocationSelection Create (SizeWithUnit size)
    {
      return new RectangularLocationSelection (size);
    }

    public static RectangularLocationSelection CreateWithWidthAndAspectRatio (FloatWithUnit width, float heightToWidthAspectRatio)
    {
      // Passing true makes the implementation read the given value as the width.
      return new RectangularLocationSelection (width, heightToWidthAspectRatio, true);
    }

    public static RectangularLocationSelection CreateWithHeightAndAspectRatio (FloatWithUnit height, float widthToHeightAspectRatio)
    {
      // Passes false explicitly, the same as the default value.
      return new RectangularLocationSelection (height, widthToHeightAspectRatio, false);
    }

    public SizeWithUnitAndAspect SizeWithUnitAndAspect {
      get {
        return Implementation.SizeWithUnitAndAspect;
      }
    }

    public void Dispose ()
    {
      if (native.HasValue) {
        native.Implementation.Dispose ();
      }
    }
  }
}
