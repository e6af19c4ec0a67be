using Evsanix.DataCapture.Barcode.Count.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Feedback;

namespace Evsanix.DataCapture.Barcode.Count.Feedback;

using Feedback = Evsanix.DataCapture.Core.Common.Feedback.Feedback;

/// <summary>
/// The feedback to emit when a barcode has been scanned.
/// </summary>
public class BarcodeCountFeedback : IDisposable
{
  /// <summary>
  /// The default Feedback. 
  /// </summary>
  public static BarcodeCountFeedback DefaultFeedback => StaticRegistry.Value.GetDefaultFeedback();

  private static readonly Lazy<IBarcodeCountFeedbackStatic> StaticRegistry =
    new(Container.Resolve<IBarcodeCountFeedbackStatic>);

  private readonly PlatformSafeWrapper<IBarcodeCountFeedback> native;

  internal IBarcodeCountFeedback Implementation => native.Implementation;

  internal BarcodeCountFeedback(IBarcodeCountFeedback implementation)
  {
    ArgumentValidation.RequireNotNull(implementation);
    native = new PlatformSafeWrapper<IBarcodeCountFeedback>(implementation);
    native.SetOwner(this);
  }

  /// <summary>
  /// Initializes a new instance of the <see cref="BarcodeCountFeedback"/> class with default feedback.
  /// </summary>
  public BarcodeCountFeedback()
  {
    var impl = Container.Resolve<IBarcodeCountFeedback>();
    native = new PlatformSafeWrapper<IBarcodeCountFeedback>(impl);
    native.SetOwner(this);
  }

  /// <summary>
  /// The feedback to emit when a barcode is scanned with a valid symbology and data length.
  /// </summary>
  public Feedback Success
  {
    get => Implementation.Success;
    set => Implementation.Success = ArgumentValidation.RequireNotNull(value);
  }

  /// <summary>
  /// The feedback to emit when a barcode is scanned, but it doesn't have a valid symbology or data length.
  /// </summary>
  public Feedback Failure
  {
    get => Implementation.Failure;
    set => Implementation.Failure = ArgumentValidation.RequireNotNull(value);
  }

  /// <summary>
  /// Releases the resources used by the <see cref="BarcodeCountFeedback"/>.
  /// </summary>
  public void Dispose()
  {
    if (native.HasValue)
    {
      native.Implementation.Dispose();
    }
  }
}
