// Stands in for CommunityToolkit.Maui's Toast: a short message shown over the app. The host has no
// Android toast: shown toasts are kept in Toast.Shown (oldest first) for it to print.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Core
{
	public enum ToastDuration { Short, Long }

	public interface IToast
	{
		string Text { get; }
		ToastDuration Duration { get; }
		double TextSize { get; }
		Task Show(CancellationToken token = default);
	}
}

namespace CommunityToolkit.Maui.Alerts
{
	public class Toast : IToast
	{
		static readonly List<IToast> shown = new();

		/// <summary>The toasts shown so far, oldest first.</summary>
		public static IReadOnlyList<IToast> Shown => shown;

		public string Text { get; private init; } = string.Empty;
		public ToastDuration Duration { get; private init; }
		public double TextSize { get; private init; } = 14;

		public static IToast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) =>
			new Toast { Text = message ?? string.Empty, Duration = duration, TextSize = textSize };

		public Task Show(CancellationToken token = default)
		{
			lock (shown) shown.Add(this);
			return Task.CompletedTask;
		}
	}
}
