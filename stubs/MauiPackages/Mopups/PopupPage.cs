// Stands in for the Mopups package (PopupPage): a page shown over the current page through
// MopupService. The back button and a tap on the background close it (the latter when
// CloseWhenBackgroundIsClicked); the animation hooks run around push and pop, the animation itself
// is not drawn.
using Microsoft.Maui.Controls;
using Mopups.Animations;
using Mopups.Services;

namespace Mopups.Pages;

public class PopupPage : ContentPage
{
    public static readonly BindableProperty CloseWhenBackgroundIsClickedProperty =
        BindableProperty.Create(nameof(CloseWhenBackgroundIsClicked), typeof(bool), typeof(PopupPage), true);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.Create(nameof(Animation), typeof(BaseAnimation), typeof(PopupPage));

    public bool CloseWhenBackgroundIsClicked
    {
        get => (bool)GetValue(CloseWhenBackgroundIsClickedProperty);
        set => SetValue(CloseWhenBackgroundIsClickedProperty, value);
    }

    public BaseAnimation Animation
    {
        get => (BaseAnimation)GetValue(AnimationProperty);
        set => SetValue(AnimationProperty, value);
    }

    protected virtual void OnAppearingAnimationBegin() { }
    protected virtual void OnAppearingAnimationEnd() { }
    protected virtual void OnDisappearingAnimationBegin() { }
    protected virtual void OnDisappearingAnimationEnd() { }

    internal void RunAppearingAnimation()
    {
        OnAppearingAnimationBegin();
        OnAppearingAnimationEnd();
    }

    internal void RunDisappearingAnimation(Action removed)
    {
        OnDisappearingAnimationBegin();
        removed();
        OnDisappearingAnimationEnd();
    }

    // True when a tap on the background should close the popup.
    protected virtual bool OnBackgroundClicked() => CloseWhenBackgroundIsClicked;

    // The host calls this for a tap outside the popup's content.
    public void SendBackgroundClick()
    {
        if (OnBackgroundClicked())
            _ = MopupService.Instance.RemovePageAsync(this);
    }

    protected override bool OnBackButtonPressed()
    {
        _ = MopupService.Instance.RemovePageAsync(this);
        return true;
    }
}
