/*
 * Lets the Java-backed rectangular selection proxy record the managed RectangularLocationSelection
 * that owns it, as an auto-property reachable only through IOwnedBy<RectangularLocationSelection>.
 */
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Extensions;

namespace Evsanix.DataCapture.Core.Area.Platform.Android;

internal sealed partial class RectangularLocationSelectionProxy : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Area.Internals.IRectangularLocationSelection, global::Evsanix.DataCapture.Common.Internals.IOwnedBy<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection>, global::System.IDisposable, global::Evsanix.DataCapture.Core.Area.Platform.Android.ILocationSelectionProxy, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    /// <summary>
    /// The explicit interface implementation keeps Owner off the class's own members. Callers reach
    /// it only by viewing the proxy as IOwnedBy&lt;RectangularLocationSelection&gt;.
    /// </summary>
    RectangularLocationSelection global::Evsanix.DataCapture.Common.Internals.IOwnedBy<global::Evsanix.DataCapture.Core.Area.RectangularLocationSelection>.Owner {
        get; set;
    }
}
