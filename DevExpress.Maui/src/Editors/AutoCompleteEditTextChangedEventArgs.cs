/*
 * Carries why auto-complete text changed. The internal constructor limits creation to this
 * assembly.
 */
namespace DevExpress.Maui.Editors {
	public class AutoCompleteEditTextChangedEventArgs {
		public AutoCompleteEditTextChangeReason Reason { get; }
		internal AutoCompleteEditTextChangedEventArgs(AutoCompleteEditTextChangeReason reason) {
			Reason = reason;
		}
	}
}
