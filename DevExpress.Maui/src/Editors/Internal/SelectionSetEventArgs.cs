/*
 * Carries a text selection as a start index and a length, both fixed when the event data is
 * created.
 */
using System;

namespace DevExpress.Maui.Editors.Internal {
	internal class SelectionSetEventArgs : EventArgs {
		public int SelectionStart { get; private set; }
		public int SelectionLength { get; private set; }
		public SelectionSetEventArgs(int start, int length) {
			SelectionStart = start;
			SelectionLength = length;
		}
	}
}
