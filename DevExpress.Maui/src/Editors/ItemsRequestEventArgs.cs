/*
 * Passes the typed text and a cancellation token to a handler. The handler supplies items by
 * assigning either the synchronous Request or the asynchronous RequestAsync delegate.
 */
namespace DevExpress.Maui.Editors {
	using System;
	using System.Collections;
	using System.Threading;
	using System.Threading.Tasks;

	public class ItemsRequestEventArgs : System.EventArgs {
		public string Text { get; }
		public CancellationToken CancellationToken { get; }
		public Func<IEnumerable> Request { get; set; }
		public Func<Task<IEnumerable>> RequestAsync { get; set; }
		internal ItemsRequestEventArgs(string text, CancellationToken cancellationToken) {
			Text = text;
			CancellationToken = cancellationToken;
		}
	}
}
