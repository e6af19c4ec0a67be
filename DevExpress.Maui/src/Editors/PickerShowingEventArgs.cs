/*
 * Announces that a picker is about to show. As a CancelEventArgs, it lets handlers set Cancel.
 * Container is typed only as object.
 */
namespace DevExpress.Maui.Editors {
	using System.ComponentModel;
	using DevExpress.Maui.Core;

	public class PickerShowingEventArgs : CancelEventArgs {
		public PickerShowingEventArgs(PickerShowMode pickerShowMode, object container) {
			PickerShowMode = pickerShowMode;
			Container = container;
		}
		public PickerShowMode PickerShowMode { get; }
		public object Container { get; }
	}
}
