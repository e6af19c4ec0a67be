/*
 * Shows a themed banner at the bottom of its container, holding a message and an optional picture,
 * and hides it again after 2.5 seconds. Every call to ShowNotification cancels the previous call's
 * timer through the shared token source, so only the latest call hides the banner.
 * HideNotification cancels any pending timer and hides the banner at once.
 */
using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>A short banner that slides in over a page (e.g. "added to favourites", "choose how to cut it"):
/// ShowNotification shows Text (with the product's picture when one is given) for a moment, HideNotification closes it at once.</summary>
public class CustomNotification : ContentView
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(CustomNotification), string.Empty);

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    readonly Image picture = new() { WidthRequest = 40, HeightRequest = 40 };
    /// <summary>
    /// The token source of the showing that currently owns the banner; it is null until the first
    /// show.
    /// </summary>
    CancellationTokenSource showing;

    public CustomNotification()
    {
        IsVisible = false;
        ZIndex = 5;
        VerticalOptions = LayoutOptions.End;
        var label = new Label { TextColor = Colors.White, FontSize = 15, VerticalOptions = LayoutOptions.Center };
        label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        var border = new Border
        {
            StrokeThickness = 0,
            StrokeShape = new RoundRectangle { CornerRadius = 15 },
            Padding = 15,
            Margin = 15,
            Content = new HorizontalStackLayout { Spacing = 10, Children = { picture, label } }
        };
        border.SetDynamicResource(BackgroundColorProperty, "ThemeColor");
        Content = border;
    }

    public async Task ShowNotification(string photo = null)
    {
        showing?.Cancel();
        // The local copy lets this call wait on its own token even after a later call replaces the
        // field.
        var mine = showing = new CancellationTokenSource();
        // Only a string starting with "http" loads a picture. Any other non-empty string leaves
        // the picture empty and hidden.
        picture.Source = string.IsNullOrEmpty(photo) ? null : photo.StartsWith("http") ? ImageSource.FromUri(new Uri(photo)) : null;
        picture.IsVisible = picture.Source != null;
        IsVisible = true;
        // A cancelled wait returns without hiding, because the call that cancelled it now controls
        // the banner.
        try { await Task.Delay(2500, mine.Token); } catch (TaskCanceledException) { return; }
        IsVisible = false;
    }

    public void HideNotification()
    {
        showing?.Cancel();
        IsVisible = false;
    }
}
