using ObdeVio.Interfaces;

namespace ObdeVio.Platforms.Android;

/// <summary>Colours the status bar with the page's background colour, as each page asks when it appears.</summary>
public class StatusBarService : IStatusBarService
{
    public void ApplyStatusBarBehavior(ContentPage page)
    {
        var color = page.BackgroundColor ?? (Application.Current?.Resources.TryGetValue("DravolioThemeColor", out var theme) == true ? theme as Color : null);
        if (color != null)
            MainActivity.instance?.Window?.SetStatusBarColor(global::Android.Graphics.Color.ParseColor(color.ToArgbHex()));
    }
}
