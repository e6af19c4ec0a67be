/*
 * Binds a Java UI listener to C#, so a managed implementation is told when the finish button is
 * tapped in the find view and is given a collection of found items; the named invoker wraps
 * Java-side listeners.
 */
using System.Collections.Generic;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Find.UI.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/find/ui/BarcodeFindViewUiListener", "", "Evsanix.DataCapture.Barcode.Find.UI.Platform.Android.IBarcodeFindViewUiListenerProxyInvoker")]
    internal interface IBarcodeFindViewUiListenerProxy : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The Java side passes a java.util.Set, which arrives here as an ICollection rather than a
        /// list, so callers get no index access.
        /// </summary>
        [global::Android.Runtime.Register("onFinishButtonTapped", "(Ljava/util/Set;)V", "GetOnFinishButtonTapped_Ljava_util_Set_Handler:Evsanix.DataCapture.Barcode.Find.UI.Platform.Android.IBarcodeFindViewUiListenerProxyInvoker, BraleNia")]
        void OnFinishButtonTapped(global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy> foundItems);
    }
}
