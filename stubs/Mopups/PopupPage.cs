// Stands in for Mopups' PopupPage: a ContentPage shown above the app's pages by MopupService,
// with the animation hooks that the service calls as it shows and hides it.
using Mopups.Animations;

namespace Mopups.Pages;

public class PopupPage : ContentPage
{
	public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
		BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

	public bool CloseWhenBackgroundIsClicked
	{
		get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
		set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
	}

	/// <summary>How the popup comes in and goes out (kept; the stand-in renderer shows it at once).</summary>
	public IPopupAnimation Animation { get; set; } = new ScaleAnimation();

	protected virtual void OnAppearingAnimationBegin() { }
	protected virtual void OnAppearingAnimationEnd() { }
	protected virtual void OnDisappearingAnimationBegin() { }
	protected virtual void OnDisappearingAnimationEnd() { }

	/// <summary>Back while the popup is on top: false lets MopupService pop it.</summary>
	protected override bool OnBackButtonPressed() => false;

	/// <summary>A tap on the dimmed background: closes the popup when CloseWhenBackgroundIsClicked.</summary>
	protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

	public async Task SendBackgroundClick()
	{
		if (OnBackgroundClicked() && Services.MopupService.Instance.PopupStack.Contains(this))
			await Services.MopupService.Instance.RemovePageAsync(this);
	}

	bool appeared, appearedDirectly;

	internal void Show()
	{
		OnAppearingAnimationBegin();
		appeared = false;
		Appearing += MarkAppeared;
		SendAppearing();
		Appearing -= MarkAppeared;
		// MAUI raises Appearing only for a page inside a window: without one, the popup's own handler still runs.
		if (appearedDirectly = !appeared) OnAppearing();
		OnAppearingAnimationEnd();
	}

	void MarkAppeared(object sender, EventArgs e) => appeared = true;

	internal void Hide()
	{
		OnDisappearingAnimationBegin();
		if (appearedDirectly) OnDisappearing();
		else SendDisappearing();
		OnDisappearingAnimationEnd();
	}
}
