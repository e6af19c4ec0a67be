/*
 * Public view settings that keep no state of their own: every property forwards to an
 * IBarcodeArViewSettings that the constructor resolves from Container under the key
 * "BarcodeArViewSettings". The static constructor registers the factory for that key, and the
 * factory makes a new BarcodeArViewSettingsProxy.
 */
using System;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.UI
{
  public class BarcodeArViewSettings : IDisposable
  {
    internal IBarcodeArViewSettings Implementation { get; }

    static BarcodeArViewSettings()
    {
      Container.Register<IBarcodeArViewSettings>(nameof(BarcodeArViewSettings), () => new BarcodeArViewSettingsProxy());
    }

    public BarcodeArViewSettings()
    {
      Implementation = Container.Resolve<IBarcodeArViewSettings>(nameof(BarcodeArViewSettings));
      // Links the proxy back to this object before any property is used.
      Implementation.Owner = this;
    }

    public bool SoundEnabled
    {
      get => Implementation.SoundEnabled;
      set => Implementation.SoundEnabled = value;
    }

    public bool HapticEnabled
    {
      get => Implementation.HapticEnabled;
      set => Implementation.HapticEnabled = value;
    }

    public CameraPosition DefaultCameraPosition
    {
      get => Implementation.DefaultCameraPosition;
      set => Implementation.DefaultCameraPosition = value;
    }

    /// <inheritdoc cref="IDisposable.Dispose"/>
    public void Dispose() => ((IDisposable)Implementation).Dispose();
  }
}
