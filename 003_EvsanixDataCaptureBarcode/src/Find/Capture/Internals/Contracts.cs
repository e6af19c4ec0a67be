/*
 * Platform sides of the Find.Capture API classes, resolved through Container.
 */
using Android.Graphics;
using Evsanix.DataCapture.Barcode.Capture;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Evsanix.DataCapture.Barcode.Find.Capture.Internals
{
    internal interface IBarcodeFind : IOwnedBy<BarcodeFind>, IDataCaptureMode
    {
        PlatformSafeWrapper<IDataCaptureMode> IDataCaptureMode.GetPlatformSafeWrapper() => new(this);

        BarcodeFindFeedback Feedback { get; set; }

        bool Enabled { get; set; }

        DataCaptureContext Context { get; }

        Task ApplySettingsAsync(BarcodeFindSettings settings);

        void AddListener(IBarcodeFindListener listener);

        void RemoveListener(IBarcodeFindListener listener);

        void SetItemList(ICollection<BarcodeFindItem> items);

        void Start();

        void Stop();

        void Pause();

        void SetTransformer(IBarcodeFindTransformer transformer);

        event EventHandler SearchStarted;

        event EventHandler<BarcodeFindEventArgs> SearchPaused;

        event EventHandler<BarcodeFindEventArgs> SearchStopped;
    }

    internal interface IBarcodeFindItem : IOwnedBy<BarcodeFindItem>
    {
        BarcodeFindItemSearchOptions SearchOptions { get; }

        BarcodeFindItemContent Content { get; }
    }

    internal interface IBarcodeFindItemContent : IOwnedBy<BarcodeFindItemContent>
    {
        string Info { get; }

        string AdditionalInfo { get; }

        Bitmap Image { get; }
    }

    internal interface IBarcodeFindItemSearchOptions : IOwnedBy<BarcodeFindItemSearchOptions>
    {
        string BarcodeData { get; }
    }

    internal interface IBarcodeFindSettings : IOwnedBy<BarcodeFindSettings>
    {
        ICollection<Symbology> EnabledSymbologies { get; }

        SymbologySettings GetSymbologySettings(Symbology symbology);

        void EnableSymbologies(ICollection<Symbology> symbologies);

        void EnableSymbology(Symbology symbology, bool enabled);

        void SetProperty(string name, object value);

        object GetProperty(string name);

        T GetProperty<T>(string name);

        bool TryGetProperty<T>(string name, out T result);
    }

    internal interface IBarcodeFindStatic
    {
        CameraSettings GetRecommendedCameraSettings();
    }
}
