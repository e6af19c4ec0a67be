/*
 * Tells completion handlers whether the editor text is to be cleared. Handlers may change
 * ClearEditorText.
 */
namespace DevExpress.Maui.Editors {
#pragma warning disable CS0618
	using System;
#pragma warning restore CS0618

	public class CompletedEventArgs : EventArgs {
		public bool ClearEditorText { get; set; }
		public CompletedEventArgs(bool clearText) {
			ClearEditorText = clearText;
		}
	}
}
