#pragma warning disable

using Evsanix.DataCapture.Common.Internals;
using System;

namespace Evsanix.DataCapture.Core.Area.Internals
{
    public interface IRadiusLocationSelection : IOwnedBy<RadiusLocationSelection>, ILocationSelection, IDisposable
    {
        global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Radius
        {
            get;
        }
    }
}
