/*
 * Converts native session collections into managed types. Each getter calls the JNI accessor
 * afresh and builds a new collection. TrackedBarcodeProxy items are wrapped in TrackedBarcode, and
 * Java Integer ids are unboxed to int. Repeated reads therefore yield new lists and new wrapper
 * objects, not shared ones.
 */
using System.Collections.Generic;
using System.Linq;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/capture/BarcodeArSession", DoNotGenerateAcw=true)]
    internal sealed partial class BarcodeArSessionProxy : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Ar.Capture.Internals.IBarcodeArSession, IOwnedBy<BarcodeArSession>
    {
        public BarcodeArSession Owner { get; set; }

        public IReadOnlyList<TrackedBarcode> AddedTrackedBarcodes
        {
            // Materialized with ToList, so the returned list is a snapshot that later native
            // changes do not affect.
            get { return AddedTrackedBarcodesProxy.Select(barcodeProxy => new TrackedBarcode(barcodeProxy)).ToList().AsReadOnly(); }
        }

        public IReadOnlyList<int> RemovedTrackedBarcodes
        {
            get { return RemovedTrackedBarcodesProxy.Select(b => b.IntValue()).ToList().AsReadOnly(); }
        }

        public IReadOnlyDictionary<int, TrackedBarcode> TrackedBarcodes
        {
            get
            {
                var result = new Dictionary<int, TrackedBarcode>();
                foreach (var key in TrackedBarcodesProxy.Keys)
                {
                    // TrackedBarcodesProxy is a property that calls into Java on every access, so
                    // each iteration fetches the map again before indexing it. Keys of the Java
                    // map are distinct Integers, so Add does not meet a duplicate int key.
                    result.Add(key.IntValue(), new TrackedBarcode(TrackedBarcodesProxy[key]));
                }
                return result;
            }
        }
    }
}
