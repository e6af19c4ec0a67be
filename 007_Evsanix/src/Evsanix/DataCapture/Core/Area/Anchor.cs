/*
 * Public scan-area shapes, each a thin managed shell around a platform implementation obtained
 * from Container. Each static constructor registers a factory that turns a parameter dictionary
 * into a Java-backed proxy. C# runs the static constructor before the first instance is built, so
 * the instance constructors can always resolve straight away. The constructors then set the
 * implementation's Owner to themselves. Property reads and Dispose are forwarded to the
 * implementation, and GetProxy hands it out as the platform proxy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Versioning;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;

using Android.Runtime;
using Evsanix.DataCapture.Core.Area.Internals;
using Evsanix.DataCapture.Core.Extensions.Android;

namespace Evsanix.DataCapture.Core.Area;

public class RadiusLocationSelection : ILocationSelection, IDisposable
{
    static RadiusLocationSelection()
    {
        Container.Register<IRadiusLocationSelection>(p =>
        {
            // The key "radius" must stay in step with the dictionary built in the constructor
            // below.
            var radius = (FloatWithUnit)p["radius"];
            return new Evsanix.DataCapture.Core.Area.Platform.Android.RadiusLocationSelectionProxy(radius.ToNative());
        });
    }

    internal IRadiusLocationSelection Implementation { get; }

    Evsanix.DataCapture.Core.Area.Platform.Android.ILocationSelectionProxy ILocationSelection.GetProxy()
    {
        // Direct cast: throws InvalidCastException if the resolved implementation is not a
        // RadiusLocationSelectionProxy.
        return (Evsanix.DataCapture.Core.Area.Platform.Android.RadiusLocationSelectionProxy)Implementation;
    }

    internal RadiusLocationSelection(FloatWithUnit radius)
    {
        Implementation = Container.Resolve<IRadiusLocationSelection>(new Dictionary<string, object> { ["radius"] = radius });
        // Links the implementation back to this wrapper, so code that holds only the
        // implementation can reach the public object.
        Implementation.Owner = this;
    }

    public static RadiusLocationSelection Create(FloatWithUnit radius)
    {
        return new RadiusLocationSelection(radius);
    }

    /// <summary>
    /// Read from the implementation on every access; this wrapper caches nothing.
    /// </summary>
    public FloatWithUnit Radius => Implementation.Radius;

    public void Dispose()
    {
        Implementation.Dispose();
    }
}

public class RectangularLocationSelection : ILocationSelection, IDisposable
{
    static RectangularLocationSelection()
    {
        // Two factories registered under different names: "size" for an explicit width and height,
        // and "withUnit" for one side plus an aspect ratio.
        Container.Register<IRectangularLocationSelection>("size", p =>
        {
            var size = (SizeWithUnit)p["size"];
            return Evsanix.DataCapture.Core.Area.Platform.Android.RectangularLocationSelectionProxy.CreateProxy(size.ToNative());
        });
        Container.Register<IRectangularLocationSelection>(
            "withUnit",
            p =>
            {
                var withUnit = (FloatWithUnit)p["withUnit"];
                var aspectRatio = (float)p["aspectRatio"];
                var createWithWidth = (bool)p["createWithWidth"];
                // Example: CreateWithHeightAndAspectRatio(h, 1.5f) arrives here with
                // createWithWidth false and builds the height-based proxy from h and 1.5f.
                // CreateWithWidthAndAspectRatio passes true and takes this width branch.
                if (createWithWidth)
                {
                    return Evsanix.DataCapture.Core.Area.Platform.Android.RectangularLocationSelectionProxy.CreateWithWidthAndAspectRatioProxy(withUnit.ToNative(),
                        aspectRatio);
                }
                return Evsanix.DataCapture.Core.Area.Platform.Android.RectangularLocationSelectionProxy.CreateWithHeightAndAspectRatioProxy(withUnit.ToNative(),
                        aspectRatio);
            });
    }

    internal IRectangularLocationSelection Implementation { get; private set; }

    Evsanix.DataCapture.Core.Area.Platform.Android.ILocationSelectionProxy ILocationSelection.GetProxy()
    {
        return (Evsanix.DataCapture.Core.Area.Platform.Android.RectangularLocationSelectionProxy)Implementation;
    }

    internal RectangularLocationSelection(SizeWithUnit size)
    {
        Implementation = Container.Resolve<IRectangularLocationSelection>("size",
            new Dictionary<string, object>() { ["size"] = size });
        Implementation.Owner = this;
    }

    internal RectangularLocationSelection(FloatWithUnit withUnit, float aspectRatio, bool createWithWidth = false)
    {
        // The name "withUnit" selects the second factory. All three keys must be present, because
        // that factory reads each one.
        Implementation = Container.Resolve<IRectangularLocationSelection>("withUnit",
            new Dictionary<string, object>()
            {
                ["withUnit"] = withUnit,
                ["aspectRatio"] = aspectRatio,
                ["createWithWidth"] = createWithWidth
            });
        Implementation.Owner = this;
    }

    public static RectangularLocationSelection Create(SizeWithUnit size)
    {
        return new RectangularLocationSelection(size);
    }

    public static RectangularLocationSelection CreateWithWidthAndAspectRatio(FloatWithUnit width, float heightToWidthAspectRatio)
    {
        return new RectangularLocationSelection(width, heightToWidthAspectRatio, true);
    }

    public static RectangularLocationSelection CreateWithHeightAndAspectRatio(FloatWithUnit height, float widthToHeightAspectRatio)
    {
        // Relies on the constructor's default createWithWidth = false to reach the height-based
        // factory.
        return new RectangularLocationSelection(height, widthToHeightAspectRatio);
    }

    public SizeWithUnitAndAspect SizeWithUnitAndAspect => Implementation.SizeWithUnitAndAspect;

    /// <summary>
    /// The wrapper holds no other resource, so disposing the implementation is all that is needed.
    /// </summary>
    public void Dispose()
    {
        Implementation.Dispose();
    }
}
