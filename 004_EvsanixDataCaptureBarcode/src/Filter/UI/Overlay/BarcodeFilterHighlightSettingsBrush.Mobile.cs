/*
 * Selects the Android implementation of brush highlight settings through the shared Container. The
 * static constructor registers a factory, and the brush constructor resolves it by passing the
 * brush under the "brush" key, so that key must match on both sides. Each constructor then points
 * the implementation's Owner back at this wrapper.
 */
using Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Internals;
using Evsanix.DataCapture.Common.Internals;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Barcode.Filter.UI.Overlay;

public partial class BarcodeFilterHighlightSettingsBrush
{
  #region innerclasses

  /// <summary>
  /// Runs before the type is first constructed or any static member is used, so the registration is
  /// in place before Create or either constructor resolves.
  /// </summary>
  static BarcodeFilterHighlightSettingsBrush()
  {
    Container.Register<IBarcodeFilterHighlightSettingsBrush>(p =>
    {
      var brush = (Core.UI.Style.Brush)p["brush"];


      return new Platform.Android.BarcodeFilterHighlightSettingsBrushProxy(brush);
    });
  }

  #endregion // innerclasses

  #region Properties

  internal IBarcodeFilterHighlightSettingsBrush Implementation { get; private set; }

  #endregion // Properties

  #region Constructors

  internal BarcodeFilterHighlightSettingsBrush(Core.UI.Style.Brush brush)
  {
    this.Implementation = Container.Resolve<IBarcodeFilterHighlightSettingsBrush>(
      new Dictionary<string, object>() { { "brush", brush } });

    this.Implementation.Owner = this;
  }

  internal BarcodeFilterHighlightSettingsBrush(
    IBarcodeFilterHighlightSettingsBrush implementation
  )
  {
    this.Implementation = implementation.RequireNotNull(nameof(implementation));
    this.Implementation.Owner = this;
  }

  #endregion Constructors

  #region Static methods

  /// <summary>
  /// Creates highlight settings that use the given brush.
  /// </summary>
  /// <param name="brush">The brush used to highlight barcodes.</param>
  public static IBarcodeFilterHighlightSettings Create(Core.UI.Style.Brush brush)
  {
    return new BarcodeFilterHighlightSettingsBrush(brush);
  }
  #endregion // Static methods
}
