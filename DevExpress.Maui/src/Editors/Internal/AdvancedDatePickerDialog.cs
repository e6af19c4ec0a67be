/*
 * A picker dialog whose content is a new DXCalendar.
 */
using DevExpress.Maui.Editors;

namespace DevExpress.Maui.Editors.Internal {
	public class AdvancedDatePickerDialog : AdvancedPickerDialog<DXCalendar> {
		public AdvancedDatePickerDialog() : base(new DXCalendar()) {
		}
	}
}
