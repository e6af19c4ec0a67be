/*
 * Platform sides of the Ar.Capture API classes, resolved through Container.
 */
using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Internals
{
    /// <summary>
    /// Static side of BarcodeAr. The getter returns CameraSettings, but the registration takes a
    /// Func&lt;CameraSettings&gt; delegate rather than a ready CameraSettings value.
    /// </summary>
    internal interface IBarcodeArStatic
    {
        CameraSettings GetRecommendedCameraSettings();

        void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider);
    }

    internal interface IBarcodeArSession : IOwnedBy<BarcodeArSession>
    {
        IReadOnlyList<TrackedBarcode> AddedTrackedBarcodes { get; }

        /// <summary>
        /// Removed barcodes arrive as bare int values, the key type of TrackedBarcodes and of
        /// ITrackedBarcode.Identifier. The session gives no TrackedBarcode object for them.
        /// </summary>
        IReadOnlyList<int> RemovedTrackedBarcodes { get; }

        IReadOnlyDictionary<int, TrackedBarcode> TrackedBarcodes { get; }

        void Reset();
    }

    internal interface IBarcodeArSettings : IOwnedBy<BarcodeArSettings>
    {
        bool ExpectsOnlyUniqueBarcodes { get; set; }

        ICollection<Symbology> EnabledSymbologies { get; }

        SymbologySettings GetSymbologySettings(Symbology symbology);

        void EnableSymbologies(ICollection<Symbology> symbologies);

        void EnableSymbology(Symbology symbology, bool enabled);

        void SetProperty(string name, object value);

        object GetProperty(string name);

        T GetProperty<T>(string name);

        /// <summary>
        /// Follows the .NET Try pattern: the bool return tells whether result was filled.
        /// GetProperty&lt;T&gt; has only its return value to give.
        /// </summary>
        bool TryGetProperty<T>(string name, out T result);
    }
}
