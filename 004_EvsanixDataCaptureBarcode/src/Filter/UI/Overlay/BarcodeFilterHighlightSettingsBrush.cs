using System;
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay;

/// <summary>
/// The barcode filter highlight setting for brush type.
/// </summary>
public partial class BarcodeFilterHighlightSettingsBrush : IBarcodeFilterHighlightSettings, IDisposable
{
  /// <summary>
  /// The brush used to highlight barcodes on the viewfinder.
  /// </summary>
  public Core.UI.Style.Brush Brush => Implementation.Brush;
  /// <summary>
  /// The <see cref="BarcodeFilterHighlightType" /> value.
  /// </summary>
  public BarcodeFilterHighlightType HighlightType => Implementation.HighlightType;

  /// <summary>
  /// Releases the underlying native settings.
  /// </summary>
  public void Dispose()
  {
    ((IDisposable)this.Implementation).Dispose();
  }
}
