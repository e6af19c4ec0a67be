// Stands in for the CommunityToolkit.Maui package (Toast). There is no screen to show it on: a
// shown toast is kept in Shown and raised through Showing, for the host to print.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

public class Toast
{
    static readonly List<Toast> shown = new();

    public static event EventHandler<Toast> Showing;

    public static IReadOnlyList<Toast> Shown
    {
        get { lock (shown) return shown.ToList(); }
    }

    public string Text { get; init; } = "";
    public ToastDuration Duration { get; init; }
    public double TextSize { get; init; }

    public static Toast Make(string message, ToastDuration duration = ToastDuration.Short, double textSize = 14) =>
        new() { Text = message, Duration = duration, TextSize = textSize };

    public Task Show(CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        lock (shown) shown.Add(this);
        Showing?.Invoke(null, this);
        return Task.CompletedTask;
    }

    public override string ToString() => Text;
}
