// Stands in for Mopups' IPopupNavigation: what MopupService.Instance offers.
using Mopups.Events;
using Mopups.Pages;

namespace Mopups.Interfaces;

public interface IPopupNavigation
{
	IReadOnlyList<PopupPage> PopupStack { get; }
	event EventHandler<PopupNavigationEventArgs> Pushed;
	event EventHandler<PopupNavigationEventArgs> Popped;
	Task PushAsync(PopupPage page, bool animate = true);
	Task PopAsync(bool animate = true);
	Task PopAllAsync(bool animate = true);
	Task RemovePageAsync(PopupPage page, bool animate = true);
	Task<bool> SendBackButtonPressed();
}
