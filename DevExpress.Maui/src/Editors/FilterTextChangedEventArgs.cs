/*
 * Carries filter text to handlers, who may overwrite it.
 */
namespace DevExpress.Maui.Editors {
#pragma warning disable CS0618
	using System;

	public class FilterTextChangedEventArgs : EventArgs {
		public FilterTextChangedEventArgs(string filterText) {
			FilterText = filterText;
		}
		public string FilterText { get; set; }
	}
}
