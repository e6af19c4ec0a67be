using Android.Views;
using ObdeVio.Interfaces;

namespace ObdeVio.Platforms.Android;

/// <summary>Keeps the screen out of screenshots and the recent apps while a page shows a card's codes.</summary>
public class ScreenSecurity : IScreenSecurity
{
    public bool IsProtectionEnabled { get; private set; }

    public void EnableProtection()
    {
        MainActivity.instance?.Window?.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
        IsProtectionEnabled = true;
    }

    public void DisableProtection()
    {
        MainActivity.instance?.Window?.ClearFlags(WindowManagerFlags.Secure);
        IsProtectionEnabled = false;
    }
}
