// Stands in for Mopups' MopupService: the stack of popups shown above the app's pages
// (bottom first in PopupStack; the host renders the top one and sends Back to it).
using Mopups.Events;
using Mopups.Interfaces;
using Mopups.Pages;

namespace Mopups.Services;

public class MopupService : IPopupNavigation
{
	public static IPopupNavigation Instance { get; } = new MopupService();

	readonly List<PopupPage> stack = new();
	public IReadOnlyList<PopupPage> PopupStack => stack;

	public event EventHandler<PopupNavigationEventArgs> Pushed;
	public event EventHandler<PopupNavigationEventArgs> Popped;

	public Task PushAsync(PopupPage page, bool animate = true)
	{
		if (stack.Contains(page)) return Task.CompletedTask;
		page.Parent ??= (Element)Application.Current?.Windows.FirstOrDefault() ?? Application.Current;
		stack.Add(page);
		page.Show();
		Pushed?.Invoke(this, new(page, animate));
		return Task.CompletedTask;
	}

	public Task PopAsync(bool animate = true) =>
		stack.Count == 0 ? Task.CompletedTask : RemovePageAsync(stack[^1], animate);

	public async Task PopAllAsync(bool animate = true)
	{
		while (stack.Count > 0)
			await RemovePageAsync(stack[^1], animate);
	}

	public Task RemovePageAsync(PopupPage page, bool animate = true)
	{
		if (!stack.Remove(page)) return Task.CompletedTask;
		page.Hide();
		Popped?.Invoke(this, new(page, animate));
		return Task.CompletedTask;
	}

	/// <summary>Android's Back while a popup is shown: the top popup handles it or is popped.</summary>
	public async Task<bool> SendBackButtonPressed()
	{
		if (stack.Count == 0) return false;
		var top = stack[^1];
		if (!top.SendBackButtonPressed())
			await RemovePageAsync(top);
		return true;
	}
}
