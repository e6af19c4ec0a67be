/*
 * Holds the single provider delegate for the default selection feedback. Registration stores it
 * and replaces any earlier one, and the getter calls it on every request.
 */
namespace Evsanix.DataCapture.Barcode.Selection.Feedback.Internals
{
    class BarcodeSelectionFeedbackStatic : IBarcodeSelectionFeedbackStatic
    {
        private Func<BarcodeSelectionFeedback>? defaultFeedbackProvider;
        
        #region Getter
        public BarcodeSelectionFeedback GetDefaultFeedback()
        {
            if (defaultFeedbackProvider == null)
            {
                // Reading the default before any registration fails here instead of returning
                // null.
                throw new InvalidOperationException("DefaultFeedback provider not registered");
            }
            return this.defaultFeedbackProvider();
        }
        #endregion
        
        #region Registration
        public void RegisterDefaultFeedbackProvider(Func<BarcodeSelectionFeedback> provider)
        {
            this.defaultFeedbackProvider = provider;
        }
        #endregion
    }
}
