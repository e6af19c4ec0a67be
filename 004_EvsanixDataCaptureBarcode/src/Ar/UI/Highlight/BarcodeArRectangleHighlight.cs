using System;
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Internals;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight;

/// <summary>
/// An implementation of a <see cref="IBarcodeArHighlight"/> that is represented as a rectangle.
/// The <see cref="BarcodeArRectangleHighlight"/> will replicate the Evsanix look by default, but you can
/// set a <see cref="EvsanixIcon"/> using <see cref="Icon"/> property,
/// that will unlock the <see cref="BarcodeArRectangleHighlight"/> advanced appearance.
/// </summary>
public sealed class BarcodeArRectangleHighlight : IBarcodeArHighlight
{
  static BarcodeArRectangleHighlight()
  {
    Container.Register<IBarcodeArRectangleHighlight>("BarcodeArRectangleHighlight", p =>
    {
      var barcode = (Barcode.Data.Barcode) p["barcode"];
      return BarcodeArRectangleHighlightProxy.CreateProxy(barcode);
    });
  }

  internal IBarcodeArRectangleHighlight Implementation { get; }

  internal BarcodeArRectangleHighlight(IBarcodeArRectangleHighlight implementation)
  {
    Implementation = ArgumentValidation.RequireNotNull(implementation, nameof(implementation));
    Implementation.Owner = this;
  }

  /// <summary>
  ///   Constructor for the <see cref="BarcodeArRectangleHighlight"/> class.
  /// </summary>
  /// <param name="barcode">Barcode associated with the highlight</param>
  public BarcodeArRectangleHighlight(Barcode.Data.Barcode barcode)
  {
    Implementation = Container.Resolve<IBarcodeArRectangleHighlight>("BarcodeArRectangleHighlight",
      new Dictionary<string, object>
      {
        ["barcode"] = barcode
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
    set => Implementation.Icon = value;
  }

  /// <inheritdoc cref="IDisposable.Dispose"/>
  public void Dispose() => Implementation.Dispose();
}
