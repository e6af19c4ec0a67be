namespace ObdeVio.Models;

/// <summary>A push message kept on the device (Preferences "_notifs") and listed by NotificationsPage.</summary>
public class NotificationModel
{
    public string Title { get; set; }
    public string Text { get; set; }
    public string DateText { get; set; }
    public string BundleText { get; set; }
}
