/*
 * Binds a Java barcode filter contract to C#, so Java code can hand a list of barcodes to a
 * managed implementation and use the list it returns; the invoker named in Register wraps
 * Java-side implementations for managed callers.
 */
using System.Collections.Generic;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Data.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/capture/BarcodeArFilter", "", "Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.IBarcodeArFilterInvoker")]
    internal interface IBarcodeArFilter : global::Android.Runtime.IJavaObject
    {
        /// <summary>
        /// The JNI signature takes and returns a java.util.List, and both lists cross the boundary
        /// as IList&lt;BarcodeProxy&gt;.
        /// </summary>
        [global::Android.Runtime.Register("filterBarcodes", "(Ljava/util/List;)Ljava/util/List;", "GetFilterBarcodes_Ljava_util_List_Handler:Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.IBarcodeArFilterInvoker, BraleNia")]
        global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy> FilterBarcodes(global::System.Collections.Generic.IList<global::Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy> barcodes);
    }
}
