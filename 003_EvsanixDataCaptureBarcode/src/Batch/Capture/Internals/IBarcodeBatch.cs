/*
 * Platform sides of BarcodeBatch, its settings and sessions, and the registry behind
 * BarcodeBatch.RecommendedCameraSettings.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Batch.Capture.Internals
{
    /// <summary>
    /// Besides the IDataCaptureMode members, the mode offers two ways to observe sessions:
    /// registered IBarcodeBatchListener objects and the SessionUpdated event.
    /// </summary>
    internal interface IBarcodeBatch : IOwnedBy<BarcodeBatch>, IDataCaptureMode
    {
        /// <summary>
        /// Returns a Task. Code that needs the new settings in force should await it rather than
        /// assume the change is complete when the call returns.
        /// </summary>
        Task ApplySettingsAsync(BarcodeBatchSettings settings);
        void AddListener(IBarcodeBatchListener listener);
        void RemoveListener(IBarcodeBatchListener listener);
        event EventHandler<BarcodeBatchEventArgs> SessionUpdated;
    }

    internal interface IBarcodeBatchSettings : IOwnedBy<BarcodeBatchSettings>
    {
        SymbologySettings GetSymbologySettings(Symbology symbology);
        ICollection<Symbology> EnabledSymbologies { get; }
        void EnableSymbologies(ICollection<Symbology> symbologies);
        void EnableSymbology(Symbology symbology, bool enabled);
        void SetProperty(string name, object value);
        object GetProperty(string name);
        T GetProperty<T>(string name);
        bool TryGetProperty<T>(string name, out T result);
    }

    /// <summary>
    /// Unlike the AR session, these collections are IList and IDictionary types, and an
    /// UpdatedTrackedBarcodes list is added. Removed barcodes are still given only as int
    /// identifiers, and FrameSequenceId is a long.
    /// </summary>
    internal interface IBarcodeBatchSession : IOwnedBy<BarcodeBatchSession>
    {
        IList<TrackedBarcode> AddedTrackedBarcodes { get; }
        IList<int> RemovedTrackedBarcodes { get; }
        IList<TrackedBarcode> UpdatedTrackedBarcodes { get; }
        IDictionary<int, TrackedBarcode> TrackedBarcodes { get; }
        long FrameSequenceId { get; }
        void Reset();
    }

    /// <summary>
    /// Same shape as the other modes: the registration takes a Func&lt;CameraSettings&gt;, and the
    /// getter returns CameraSettings.
    /// </summary>
    internal interface IBarcodeBatchStatic
    {
        CameraSettings GetRecommendedCameraSettings();
        void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider);
    }
}
