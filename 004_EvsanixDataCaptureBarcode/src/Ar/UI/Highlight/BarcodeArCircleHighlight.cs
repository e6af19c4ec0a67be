using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight;

/// <remarks>
/// <para>An implementation of a <see cref="IBarcodeArHighlight"/> that is represented as a
/// circle or dot.The <see cref="BarcodeArCircleHighlight"/> will replicate the Evsanix look by default,
/// but you can specify a <see cref="BarcodeArCircleHighlightPreset"/> on construction that will give it a different look.
/// There are three provided <see cref="BarcodeArCircleHighlightPreset"/> to choose from: Dot, Icon, and Circle.
/// Each one has a different visual representation.</para>
/// <para>In addition to changing the <see cref="BarcodeArCircleHighlightPreset"/>, you can also specify different size
/// by using the <see cref="Size"/> property. The size is defined in DP and is converted to device
/// pixels based on display density.</para>
/// </remarks>
public sealed class BarcodeArCircleHighlight : IBarcodeArHighlight
{
  static BarcodeArCircleHighlight()
  {
    Container.Register<IBarcodeArCircleHighlight>("BarcodeArCircleHighlight", p =>
    {
      var barcode = (Barcode.Data.Barcode) p["barcode"];
      var preset = (BarcodeArCircleHighlightPreset) p["preset"];
      return BarcodeArCircleHighlightProxy.CreateProxy(barcode, preset);
    });
  }

  internal IBarcodeArCircleHighlight Implementation { get; }

  /// <summary>
  ///   Constructor for the <see cref="BarcodeArCircleHighlight"/> class.
  /// </summary>
  /// <param name="barcode">Barcode associated with the highlight</param>
  /// <param name="preset">Highlight style</param>
  public BarcodeArCircleHighlight(Barcode.Data.Barcode barcode, BarcodeArCircleHighlightPreset preset)
  {
    Implementation = Container.Resolve<IBarcodeArCircleHighlight>("BarcodeArCircleHighlight",
      new Dictionary<string, object>
      {
        ["barcode"] = barcode,
        ["preset"] = preset
      });
    Implementation.Owner = this;
  }

  /// <summary>
  ///   The barcode associated by the highlight.
  /// </summary>
  /// <remarks>
  ///   For internal use only. Not intended to be accessed or used by developers.
  /// </remarks>
  public Barcode.Data.Barcode Barcode => Implementation.Barcode;

  /// <summary>
  /// The <see cref="Brush"/> used to draw the highlight.
  /// </summary>
  public Brush Brush
  {
    get => Implementation.Brush;
    set => Implementation.Brush = ArgumentValidation.RequireNotNull(value, nameof(Brush), nameof(Brush));
  }

  /// <summary>
  /// The <see cref="EvsanixIcon"/> associated.
  /// </summary>
  public EvsanixIcon? Icon
  {
    get => Implementation.Icon;
    set => Implementation.Icon = ArgumentValidation.RequireNotNull(value, nameof(Icon), nameof(Icon));
  }

  /// <summary>
  /// The highlight size in Density Independent Pixels (DP).
  /// Only positive values will apply.
  /// Non positive values will be ignored.
  /// </summary>
  public float Size
  {
    get => Implementation.Size;
    set => Implementation.Size = value;
  }

  /// <inheritdoc cref="IDisposable.Dispose"/>
  public void Dispose() => Implementation.Dispose();
}
