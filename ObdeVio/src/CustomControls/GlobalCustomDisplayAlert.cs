using Microsoft.Maui.Controls.Shapes;

namespace ObdeVio.CustomControls;

/// <summary>The app's in-page alert: a dimmed overlay with a title, a message, an optional cancel button and an OK button.
/// Show(...) fills and opens it, Hide() closes it; the buttons call the handlers that Show was given.</summary>
public class GlobalCustomDisplayAlert : AnimationView
{
    readonly Label title = new() { FontSize = 18, FontAttributes = FontAttributes.Bold, TextColor = Colors.Black, HorizontalTextAlignment = TextAlignment.Center };
    readonly Label message = new() { FontSize = 15, TextColor = Colors.Black, HorizontalTextAlignment = TextAlignment.Center };
    readonly Label details = new() { FontSize = 13, TextColor = Colors.Gray, HorizontalTextAlignment = TextAlignment.Center };
    readonly Button cancelButton = new() { BackgroundColor = Colors.WhiteSmoke, TextColor = Colors.Black };
    readonly Button okButton = new() { TextColor = Colors.White };
    EventHandler okHandler, cancelHandler;

    public GlobalCustomDisplayAlert()
    {
        IsVisible = false;
        ZIndex = 10;
        BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);
        okButton.SetDynamicResource(BackgroundColorProperty, "ThemeColor");
        okButton.Clicked += (s, e) => { if (okHandler != null) okHandler(s, e); else Hide(); };
        cancelButton.Clicked += (s, e) => { if (cancelHandler != null) cancelHandler(s, e); else Hide(); };
        Content = new Border
        {
            BackgroundColor = Colors.White,
            StrokeThickness = 0,
            StrokeShape = new RoundRectangle { CornerRadius = 15 },
            Padding = 20,
            Margin = new Thickness(30, 0),
            VerticalOptions = LayoutOptions.Center,
            Content = new VerticalStackLayout
            {
                Spacing = 15,
                Children = { title, message, details, new HorizontalStackLayout { Spacing = 10, HorizontalOptions = LayoutOptions.Center, Children = { cancelButton, okButton } } }
            }
        };
    }

    /// <summary>Opens the alert. okHandler runs on the OK button (else it just closes), cancelHandler on the cancel button, which shows only with a cancelText;
    /// details is an extra line under the message; with emphasize the message is written in bold.</summary>
    public void Show(string titleText, string messageText, string cancelText, string okText, EventHandler okHandler, EventHandler cancelHandler = null, string details = "", bool emphasize = false)
    {
        title.Text = titleText;
        title.IsVisible = !string.IsNullOrEmpty(titleText);
        message.Text = messageText;
        message.IsVisible = !string.IsNullOrEmpty(messageText);
        message.FontAttributes = emphasize ? FontAttributes.Bold : FontAttributes.None;
        this.details.Text = details;
        this.details.IsVisible = !string.IsNullOrEmpty(details);
        cancelButton.Text = cancelText;
        cancelButton.IsVisible = !string.IsNullOrEmpty(cancelText);
        okButton.Text = string.IsNullOrEmpty(okText) ? "OK" : okText;
        this.okHandler = okHandler;
        this.cancelHandler = cancelHandler;
        IsVisible = true;
    }

    public void Hide() => IsVisible = false;

    /// <summary>The alert's frame, which a popup sizes to its own.</summary>
    public Border BorderGrid => (Border)Content;

    /// <summary>Where the frame sits on the page (as a popup's placement).</summary>
    public DevExpress.Maui.Controls.PopupVerticalAlignment VerticalAlignment
    {
        get => BorderGrid.VerticalOptions == LayoutOptions.End ? DevExpress.Maui.Controls.PopupVerticalAlignment.Bottom : BorderGrid.VerticalOptions == LayoutOptions.Start ? DevExpress.Maui.Controls.PopupVerticalAlignment.Top : DevExpress.Maui.Controls.PopupVerticalAlignment.Center;
        set => BorderGrid.VerticalOptions = value == DevExpress.Maui.Controls.PopupVerticalAlignment.Bottom ? LayoutOptions.End : value == DevExpress.Maui.Controls.PopupVerticalAlignment.Top ? LayoutOptions.Start : LayoutOptions.Center;
    }

    /// <summary>Whether the page behind is dimmed.</summary>
    public bool AllowScrim { get => BackgroundColor != Colors.Transparent; set => BackgroundColor = value ? Color.FromRgba(0, 0, 0, 0.5) : Colors.Transparent; }

    /// <summary>Whether a tap outside the frame may close the alert; this alert closes only through its buttons.</summary>
    public bool CloseOnScrimTap { get; set; }
}
