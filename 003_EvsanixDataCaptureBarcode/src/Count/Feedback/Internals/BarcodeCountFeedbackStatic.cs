namespace Evsanix.DataCapture.Barcode.Count.Feedback.Internals;

/// <summary>
/// The feedback to emit when a barcode has been scanned.
/// </summary>
public class BarcodeCountFeedbackStatic : IBarcodeCountFeedbackStatic
{
  private Func<BarcodeCountFeedback>? defaultFeedbackProvider;

  /// <summary>
  /// The default Feedback. 
  /// </summary>
  public BarcodeCountFeedback GetDefaultFeedback()
  {
    if (defaultFeedbackProvider == null)
    {
      throw new InvalidOperationException("DefaultFeedback provider not registered");
    }
    return defaultFeedbackProvider();
  }

  /// <summary>
  /// Registers the default feedback provider.
  /// </summary>
  /// <param name="provider">The function that provides the default feedback.</param>
  public void RegisterDefaultFeedbackProvider(Func<BarcodeCountFeedback> provider)
  {
    defaultFeedbackProvider = provider;
  }
}
