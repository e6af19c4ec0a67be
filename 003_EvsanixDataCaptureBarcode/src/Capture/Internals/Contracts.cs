/*
 * Platform sides of the Capture API classes, resolved through Container.
 */
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Area;
using Evsanix.DataCapture.Core.Source;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Capture.Internals
{
    internal interface IBarcodeCaptureSession : IOwnedBy<BarcodeCaptureSession>
    {
        /// <summary>
        /// Nullable, so callers must null-check it before use. NewlyLocalizedBarcodes, by contrast,
        /// is a non-nullable list.
        /// </summary>
        Data.Barcode? NewlyRecognizedBarcode { get; }

        IList<LocalizedOnlyBarcode> NewlyLocalizedBarcodes { get; }

        void Reset();

        long FrameSequenceId { get; }
    }

    internal interface IBarcodeCaptureSettings : IOwnedBy<BarcodeCaptureSettings>
    {
        SymbologySettings GetSymbologySettings(Symbology symbology);

        /// <summary>
        /// SetProperty and GetProperty take and return object?, so null is a legal value here. The
        /// batch and AR settings use non-nullable object instead.
        /// </summary>
        void SetProperty(string name, object? value);

        object? GetProperty(string name);

        T GetProperty<T>(string name);

        bool TryGetProperty<T>(string name, out T result);

        /// <summary>
        /// A TimeSpan, so a duration such as TimeSpan.FromSeconds(1) is passed as-is rather than as
        /// a raw count of units.
        /// </summary>
        TimeSpan CodeDuplicateFilter { get; set; }

        ICollection<Symbology> EnabledSymbologies { get; }

        void EnableSymbology(Symbology symbology, bool enabled);

        void EnableSymbologies(ICollection<Symbology> symbologies);

        /// <summary>
        /// This overload enables by CompositeType rather than by a collection of symbologies.
        /// EnabledCompositeTypes reads and sets that composite set.
        /// </summary>
        void EnableSymbologies(CompositeType compositeTypes);

        CompositeType EnabledCompositeTypes { get; set; }

        /// <summary>
        /// Nullable, so a location selection can be left unset.
        /// </summary>
        ILocationSelection? LocationSelection { get; set; }

        BatterySavingMode BatterySaving { get; set; }

        ScanIntention ScanIntention { get; set; }
    }

    internal interface IBarcodeCaptureStatic
    {
        CameraSettings GetRecommendedCameraSettings();

        void RegisterRecommendedCameraSettingsProvider(Func<CameraSettings> provider);
    }
}
