/*
 * Exposes the zoom switch control to the Android control layer by handing its resolved
 * implementation out as the platform control proxy.
 */
using System;

using Android.Graphics;

using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Control.Internals;
using Evsanix.DataCapture.Core.UI.Control.Platform.Android;

namespace Evsanix.DataCapture.Core.UI.Control
{
    public partial class ZoomSwitchControl : IControl, IDisposable
    {
        /// <inheritdoc/>
        Platform.Android.IControlProxy IControl.GetProxy()
        {
            // Throws InvalidCastException if the implementation is not a platform control proxy.
            return (Platform.Android.IControlProxy)Implementation;
        }
    }
}
