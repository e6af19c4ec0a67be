/*
 * Obsolete subclass of ItemsRequestEventArgs that adds no members. It takes the same text and
 * token and behaves like its base.
 */
namespace DevExpress.Maui.Editors {
#pragma warning disable CS0618
	using System;
	using System.ComponentModel;
	using System.Threading;

	[Obsolete("Use ItemsRequestEventArgs instead. This member is obsolete since v22.2 and may stop working in upcoming releases.")]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class SuggestionsRequestEventArgs : ItemsRequestEventArgs {
		internal SuggestionsRequestEventArgs(string text, CancellationToken cancellationToken) : base(text, cancellationToken) { }
	}
#pragma warning restore CS0618
}
