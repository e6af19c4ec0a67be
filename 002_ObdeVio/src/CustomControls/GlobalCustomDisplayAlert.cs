namespace ObdeVio.CustomControls;

/// <summary>The app's in-page alert: a title, a message and up to two buttons, each with its handler.</summary>
public class GlobalCustomDisplayAlert : ContentView
{
    readonly Label title = new() { FontAttributes = FontAttributes.Bold, FontSize = 20 };
    readonly Label message = new() { FontSize = 16 };
    readonly Button cancel = new() { AutomationId = "AlertCancel" };
    readonly Button ok = new() { AutomationId = "AlertOk" };
    EventHandler okHandler, cancelHandler;

    public bool CloseOnScrimTap { get; set; }

    public GlobalCustomDisplayAlert()
    {
        IsVisible = false;
        ok.Clicked += (s, e) => okHandler?.Invoke(s, e);
        cancel.Clicked += (s, e) => { if (cancelHandler != null) cancelHandler(s, e); else Hide(); };
        Content = new VerticalStackLayout { Padding = 20, Spacing = 10, BackgroundColor = Colors.White, VerticalOptions = LayoutOptions.Center, Children = { title, message, cancel, ok } };
    }

    /// <summary>Shows the alert; a button whose text is empty stays hidden.</summary>
    public void Show(string titleText, string messageText, string cancelText = "", string okText = "OK", EventHandler onOk = null, EventHandler onCancel = null, string extra = "", bool closeOnScrimTap = false)
    {
        title.Text = titleText;
        message.Text = messageText;
        cancel.Text = cancelText;
        cancel.IsVisible = !string.IsNullOrEmpty(cancelText);
        ok.Text = okText;
        ok.IsVisible = !string.IsNullOrEmpty(okText);
        okHandler = onOk ?? ((s, e) => Hide());
        cancelHandler = onCancel;
        CloseOnScrimTap = closeOnScrimTap;
        IsVisible = true;
    }

    public void Hide() => IsVisible = false;
}
