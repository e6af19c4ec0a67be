/*
 * Supplies the four default highlight brushes and the hardware-trigger flag through the interface
 * that BarcodeCountView resolves for its static properties. Each value comes from a delegate
 * stored by the matching Register method. Getters call that delegate on every read and never cache
 * its result. A provider must be registered before its brush is read, and registering again
 * replaces the earlier provider.
 */
using Android.Content;
using Android.Views;
using Evsanix.DataCapture.Barcode.Count.Capture;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Style;
using Android.Runtime;
using Evsanix.DataCapture.Common.Internals;
using Brush = Evsanix.DataCapture.Core.UI.Style.Brush;
using BarcodeTrackedBarcode = Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode;

namespace Evsanix.DataCapture.Barcode.Count.UI.Internals;

internal class BarcodeCountViewStatic : IBarcodeCountViewStatic
{
  /// <summary>
  /// Each field stays null until its Register method runs, and null means "not registered".
  /// </summary>
  private Func<Brush>? defaultRecognizedBrushProvider;
  private Func<Brush>? defaultNotInListBrushProvider;
  private Func<Brush>? defaultAcceptedBrushProvider;
  private Func<Brush>? defaultRejectedBrushProvider;
  private Func<bool>? hardwareTriggerSupportedProvider;

  public Brush DefaultRecognizedBrush
  {
    get
    {
      // A missing brush provider throws instead of returning null, because the property promises a
      // non-null Brush.
      if (defaultRecognizedBrushProvider == null)
      {
        throw new InvalidOperationException("DefaultRecognizedBrush provider not registered");
      }
      return defaultRecognizedBrushProvider();
    }
  }

  public Brush DefaultNotInListBrush
  {
    get
    {
      if (defaultNotInListBrushProvider == null)
      {
        throw new InvalidOperationException("DefaultNotInListBrush provider not registered");
      }
      return defaultNotInListBrushProvider();
    }
  }

  public Brush DefaultAcceptedBrush
  {
    get
    {
      if (defaultAcceptedBrushProvider == null)
      {
        throw new InvalidOperationException("DefaultAcceptedBrush provider not registered");
      }
      return defaultAcceptedBrushProvider();
    }
  }

  public Brush DefaultRejectedBrush
  {
    get
    {
      if (defaultRejectedBrushProvider == null)
      {
        throw new InvalidOperationException("DefaultRejectedBrush provider not registered");
      }
      return defaultRejectedBrushProvider();
    }
  }

  public bool HardwareTriggerSupported
  {
    get
    {
      // Unlike the brushes, a missing provider reads as false here, so querying before
      // registration does not throw.
      return hardwareTriggerSupportedProvider?.Invoke() ?? false;
    }
  }

  /// <summary>
  /// There is no null check, so passing null puts this value back in the unregistered state and
  /// later reads throw.
  /// </summary>
  public void RegisterDefaultRecognizedBrushProvider(Func<Brush> provider)
  {
    defaultRecognizedBrushProvider = provider;
  }

  public void RegisterDefaultNotInListBrushProvider(Func<Brush> provider)
  {
    defaultNotInListBrushProvider = provider;
  }

  public void RegisterDefaultAcceptedBrushProvider(Func<Brush> provider)
  {
    defaultAcceptedBrushProvider = provider;
  }

  public void RegisterDefaultRejectedBrushProvider(Func<Brush> provider)
  {
    defaultRejectedBrushProvider = provider;
  }

  public void RegisterHardwareTriggerSupportedProvider(Func<bool> provider)
  {
    hardwareTriggerSupportedProvider = provider;
  }
}
