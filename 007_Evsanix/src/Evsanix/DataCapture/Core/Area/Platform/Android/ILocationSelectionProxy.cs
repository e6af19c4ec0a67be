/*
 * Exposes a Java location selection to .NET through an Android binding, with JSON as the only form
 * it can be read back in.
 */
using Android.Runtime;
using Java.Interop;

namespace Evsanix.DataCapture.Core.Area.Platform.Android
{
    [Register("com/evsanix/datacapture/core/area/LocationSelection", "",
        "Evsanix.DataCapture.Core.Area.Platform.Android.ILocationSelectionProxyInvoker")]
    public interface ILocationSelectionProxy : IJavaObject, System.IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Calls the Java toJson method, which takes no arguments and returns a string.
        /// </summary>
        [Register("toJson", "()Ljava/lang/String;",
            "GetToJsonHandler:Evsanix.DataCapture.Core.Area.Platform.Android.ILocationSelectionProxyInvoker, SellaTra")]
        string ToJson();
    }
}
