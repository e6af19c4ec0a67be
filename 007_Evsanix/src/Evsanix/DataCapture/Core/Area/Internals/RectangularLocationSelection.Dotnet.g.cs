#pragma warning disable

using Evsanix.DataCapture.Common.Internals;
using System;

namespace Evsanix.DataCapture.Core.Area.Internals
{
    public interface IRectangularLocationSelection : IOwnedBy<RectangularLocationSelection>, ILocationSelection, IDisposable
    {
        global::Evsanix.DataCapture.Core.Common.Geometry.SizeWithUnitAndAspect SizeWithUnitAndAspect
        {
            get;
        }
    }
}
