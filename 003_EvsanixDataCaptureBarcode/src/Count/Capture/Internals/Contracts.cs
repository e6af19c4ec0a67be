/*
 * Platform sides of the Count.Capture API classes, resolved through Container.
 */
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Count.Capture.List;
using Evsanix.DataCapture.Barcode.Count.Capture.Map;
using Evsanix.DataCapture.Barcode.Count.Feedback;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Filter.Capture;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.Source;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Internals
{
    /// <summary>
    /// Context is nullable, so a BarcodeCount need not be tied to a DataCaptureContext. Observers
    /// can register as listeners or subscribe to the Scanned event.
    /// </summary>
    internal interface IBarcodeCount : IOwnedBy<BarcodeCount>
    {
        DataCaptureContext? Context { get; }

        BarcodeCountFeedback Feedback { get; set; }

        bool Enabled { get; set; }

        Task ApplySettingsAsync(BarcodeCountSettings settings);

        void AddListener(IBarcodeCountListener listener);

        void RemoveListener(IBarcodeCountListener listener);

        void Reset();

        /// <summary>
        /// Scanning is driven by an explicit StartScanningPhase call and a separate
        /// EndScanningPhase call.
        /// </summary>
        void StartScanningPhase();

        void EndScanningPhase();

        void SetBarcodeCountCaptureList(BarcodeCountCaptureList list);

        /// <summary>
        /// Additional barcodes are set as a whole list and removed in one call through
        /// ClearAdditionalBarcodes.
        /// </summary>
        void SetAdditionalBarcodes(IList<Barcode.Data.Barcode> additionalBarcodes);

        void ClearAdditionalBarcodes();

        event EventHandler<BarcodeCountEventArgs> Scanned;
    }

    /// <summary>
    /// AdditionalBarcodes is a separate list from RecognizedBarcodes, so the two sets can be read
    /// apart.
    /// </summary>
    internal interface IBarcodeCountSession : IOwnedBy<BarcodeCountSession>
    {
        global::System.Collections.Generic.IList<Evsanix.DataCapture.Barcode.Data.Barcode> RecognizedBarcodes { get; }

        global::System.Collections.Generic.IList<Evsanix.DataCapture.Barcode.Data.Barcode> AdditionalBarcodes { get; }

        long FrameSequenceId { get; }

        void Reset();

        BarcodeSpatialGrid GetSpatialMap();

        /// <summary>
        /// This overload takes an expected row and column count, for example 3 and 4 for a layout
        /// of three rows with four items each. The overload above takes no expected size.
        /// </summary>
        BarcodeSpatialGrid GetSpatialMap(int expectedNumberOfRows, int expectedNumberOfColumns);
    }

    internal interface IBarcodeCountSettings : IOwnedBy<BarcodeCountSettings>
    {
        global::System.Collections.Generic.ICollection<Evsanix.DataCapture.Barcode.Data.Symbology> EnabledSymbologies { get; }

        /// <summary>
        /// FilterSettings has only a getter, so it cannot be reassigned through this contract.
        /// </summary>
        BarcodeFilterSettings FilterSettings { get; }

        bool ExpectsOnlyUniqueBarcodes { get; set; }

        bool DisableModeWhenCaptureListCompleted { get; set; }

        bool MappingEnabled { get; set; }

        SymbologySettings GetSymbologySettings(Symbology symbology);

        void EnableSymbologies(global::System.Collections.Generic.ICollection<Symbology> symbologies);

        void EnableSymbology(Symbology symbology, bool enabled);

        void SetProperty(string name, object value);

        object GetProperty(string name);

        T GetProperty<T>(string name);

        bool TryGetProperty<T>(string name, out T result);
    }

    /// <summary>
    /// Grid coordinates are whole ints with getters only, so they cannot be changed through this
    /// contract.
    /// </summary>
    internal interface ICoordinate2d : IOwnedBy<Coordinate2d>
    {
        int X { get; }

        int Y { get; }
    }

    internal interface IBarcodeCountStatic
    {
        CameraSettings GetRecommendedCameraSettings();

        void RegisterRecommendedCameraSettingsProvider( global::System.Func<CameraSettings> provider);
    }
}
