#pragma warning disable

using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI
{
	/// <summary>
	/// Listener for when components are in need of a redraw.
	/// </summary>
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/NeedsRedrawListener", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.INeedsRedrawListenerInvoker")]
	public interface INeedsRedrawListener : IJavaObject, IDisposable, IJavaPeerable
	{
		[Register ("setNeedsRedrawInMillis", "(I)V", "GetSetNeedsRedrawInMillis_IHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.INeedsRedrawListenerInvoker, SellaTra")]
		void SetNeedsRedrawInMillis (int millis);
	}
}
