// Stands in for the Mopups package (MopupService): the app's popup stack. Pushing adds a
// PopupPage on top of the current page and raises its appearing hooks; popping removes the top one.
// The host renders PopupStack's last page over the page beneath.
using Microsoft.Maui.Controls;
using Mopups.Events;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public sealed class MopupService : IPopupNavigation
{
    public static IPopupNavigation Instance { get; } = new MopupService();

    readonly List<PopupPage> stack = new();

    public IReadOnlyList<PopupPage> PopupStack => stack;

    public event EventHandler<PopupNavigationEventArgs> Pushed;
    public event EventHandler<PopupNavigationEventArgs> Popped;

    public Task PushAsync(PopupPage page, bool animate = true)
    {
        if (stack.Contains(page))
            throw new InvalidOperationException("The page is already in the popup stack.");
        // Under the window, so that the page appears and finds the app's resources.
        page.Parent ??= (Element)Application.Current?.Windows.FirstOrDefault() ?? Application.Current;
        stack.Add(page);
        page.SendAppearing();
        page.RunAppearingAnimation();
        Pushed?.Invoke(this, new PopupNavigationEventArgs(page));
        return Task.CompletedTask;
    }

    public Task PopAsync(bool animate = true) =>
        stack.Count == 0 ? Task.CompletedTask : RemovePageAsync(stack[^1], animate);

    public Task RemovePageAsync(PopupPage page, bool animate = true)
    {
        if (!stack.Contains(page))
            return Task.CompletedTask;
        page.RunDisappearingAnimation(() => stack.Remove(page));
        page.SendDisappearing();
        Popped?.Invoke(this, new PopupNavigationEventArgs(page));
        return Task.CompletedTask;
    }
}
