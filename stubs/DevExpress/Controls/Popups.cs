// Stand-in for the suite's popups and sheets (DevExpress.Maui.Controls: DXPopup, BottomSheet, ShimmerView, TabbedPage):
// plain MAUI views placed in the page; a popup or sheet is visible while it is open and raises Opened/Closed.
using System;
using System.Collections.Generic;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Controls;

public enum PopupHorizontalAlignment { Left, Center, Right, Stretch }
public enum PopupVerticalAlignment { Top, Center, Bottom, Stretch }
public enum BottomSheetState { Hidden, HalfExpanded, FullExpanded }
public enum BottomSheetAllowedState { All, HalfExpanded, FullExpanded }

/// <summary>A popup over the page: shown while IsOpen; the open ones are listed in <see cref="OpenPopups"/> (last = topmost).</summary>
public class DXPopup : DXBorder
{
    public static IReadOnlyList<DXPopup> OpenPopups => openPopups;
    static readonly List<DXPopup> openPopups = new();
    static readonly BPRegistrar<DXPopup> reg = new();
    public static readonly BindableProperty IsOpenProperty = reg.Create("IsOpen", false, (x, _, n) => x.OnIsOpenChanged(n), (x, n) => x.CoerceIsOpen(n), defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty AllowScrimProperty = reg.Create("AllowScrim", true);
    public static readonly BindableProperty CloseOnScrimTapProperty = reg.Create("CloseOnScrimTap", true);
    public static readonly BindableProperty ScrimColorProperty = reg.Create<Color>("ScrimColor", null);
    public static readonly BindableProperty ShadowRadiusProperty = reg.Create("ShadowRadius", 0d);
    public static readonly BindableProperty HorizontalAlignmentProperty = reg.Create("HorizontalAlignment", PopupHorizontalAlignment.Center);
    public static readonly BindableProperty VerticalAlignmentProperty = reg.Create("VerticalAlignment", PopupVerticalAlignment.Center);
    /// <summary>
    /// The popup stays in place in the page and only becomes visible. Scrim, shadow, alignment and
    /// AnimationDuration are only stored, whereas the suite's DXPopup draws over the page, dims it
    /// with a scrim and places itself by its alignment.
    /// </summary>
    public DXPopup() { IsVisible = false; }
    public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }
    public bool AllowScrim { get => (bool)GetValue(AllowScrimProperty); set => SetValue(AllowScrimProperty, value); }
    public bool CloseOnScrimTap { get => (bool)GetValue(CloseOnScrimTapProperty); set => SetValue(CloseOnScrimTapProperty, value); }
    public Color ScrimColor { get => (Color)GetValue(ScrimColorProperty); set => SetValue(ScrimColorProperty, value); }
    public double ShadowRadius { get => (double)GetValue(ShadowRadiusProperty); set => SetValue(ShadowRadiusProperty, value); }
    public PopupHorizontalAlignment HorizontalAlignment { get => (PopupHorizontalAlignment)GetValue(HorizontalAlignmentProperty); set => SetValue(HorizontalAlignmentProperty, value); }
    public PopupVerticalAlignment VerticalAlignment { get => (PopupVerticalAlignment)GetValue(VerticalAlignmentProperty); set => SetValue(VerticalAlignmentProperty, value); }
    public TimeSpan AnimationDuration { get; set; }
    public event System.ComponentModel.CancelEventHandler Opening;
    public event System.ComponentModel.CancelEventHandler Closing;
    public event EventHandler Opened;
    public event EventHandler Closed;
    /// <summary>A tap on the scrim (outside the popup) closes it where CloseOnScrimTap allows.</summary>
    public void TapScrim() { if (CloseOnScrimTap) IsOpen = false; }
    /// <summary>Opening/Closing may cancel the change.</summary>
    bool CoerceIsOpen(bool open)
    {
        if (open == IsOpen) return open;
        var args = new System.ComponentModel.CancelEventArgs();
        (open ? Opening : Closing)?.Invoke(this, args);
        return args.Cancel ? !open : open;
    }
    void OnIsOpenChanged(bool open)
    {
        IsVisible = open;
        openPopups.Remove(this);
        if (open) { openPopups.Add(this); Opened?.Invoke(this, EventArgs.Empty); }
        else Closed?.Invoke(this, EventArgs.Empty);
    }
}

/// <summary>A sheet inside the page: visible unless its State is Hidden.</summary>
public class BottomSheet : DXBorder
{
    static readonly BPRegistrar<BottomSheet> reg = new();
    public static readonly BindableProperty StateProperty = reg.Create("State", BottomSheetState.Hidden, (x, o, n) => x.OnStateChanged(o, n), defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty AllowedStateProperty = reg.Create("AllowedState", BottomSheetAllowedState.All);
    public static readonly BindableProperty AllowDismissProperty = reg.Create("AllowDismiss", true);
    public static readonly BindableProperty IsModalProperty = reg.Create("IsModal", true);
    public static readonly BindableProperty ShowGrabberProperty = reg.Create("ShowGrabber", true);
    public static readonly BindableProperty GrabberColorProperty = reg.Create<Color>("GrabberColor", null);
    /// <summary>
    /// HalfExpandedRatio is only stored, so the sheet keeps its own size in every state. The
    /// suite's BottomSheet sizes its half-expanded state by this ratio.
    /// </summary>
    public static readonly BindableProperty HalfExpandedRatioProperty = reg.Create("HalfExpandedRatio", 0.5);
    public BottomSheet() { IsVisible = false; }
    public BottomSheetState State { get => (BottomSheetState)GetValue(StateProperty); set => SetValue(StateProperty, value); }
    public BottomSheetAllowedState AllowedState { get => (BottomSheetAllowedState)GetValue(AllowedStateProperty); set => SetValue(AllowedStateProperty, value); }
    public bool AllowDismiss { get => (bool)GetValue(AllowDismissProperty); set => SetValue(AllowDismissProperty, value); }
    public bool IsModal { get => (bool)GetValue(IsModalProperty); set => SetValue(IsModalProperty, value); }
    public bool ShowGrabber { get => (bool)GetValue(ShowGrabberProperty); set => SetValue(ShowGrabberProperty, value); }
    public Color GrabberColor { get => (Color)GetValue(GrabberColorProperty); set => SetValue(GrabberColorProperty, value); }
    public double HalfExpandedRatio { get => (double)GetValue(HalfExpandedRatioProperty); set => SetValue(HalfExpandedRatioProperty, value); }
    public event EventHandler<ValueChangedEventArgs<BottomSheetState>> StateChanged;
    public void Show() => State = AllowedState == BottomSheetAllowedState.FullExpanded ? BottomSheetState.FullExpanded : BottomSheetState.HalfExpanded;
    public void Close() => State = BottomSheetState.Hidden;
    void OnStateChanged(BottomSheetState oldState, BottomSheetState newState)
    {
        IsVisible = newState != BottomSheetState.Hidden;
        StateChanged?.Invoke(this, new ValueChangedEventArgs<BottomSheetState>(oldState, newState));
    }
}

/// <summary>Shows LoadingView while IsLoading, else Content.</summary>
public class ShimmerView : ContentView
{
    static readonly BPRegistrar<ShimmerView> reg = new();
    public static readonly BindableProperty IsLoadingProperty = reg.Create("IsLoading", false, (x, _, _) => x.Update());
    public static readonly BindableProperty LoadingViewProperty = reg.Create<View>("LoadingView", null, (x, _, _) => x.Update());
    /// <summary>
    /// The wave settings are only stored: LoadingView is swapped in without any shimmer animation,
    /// unlike the suite's ShimmerView, which runs a wave over it.
    /// </summary>
    public static readonly BindableProperty WaveOpacityProperty = reg.Create("WaveOpacity", 1d);
    public static readonly BindableProperty WaveBackgroundOpacityProperty = reg.Create("WaveBackgroundOpacity", 1d);
    public static readonly BindableProperty WaveAngleProperty = reg.Create("WaveAngle", 0d);
    public bool IsLoading { get => (bool)GetValue(IsLoadingProperty); set => SetValue(IsLoadingProperty, value); }
    public View LoadingView { get => (View)GetValue(LoadingViewProperty); set => SetValue(LoadingViewProperty, value); }
    View content;
    void Update()
    {
        if (base.Content != LoadingView) content = base.Content;
        base.Content = IsLoading ? LoadingView : content;
    }
}

public class TabbedPage : Microsoft.Maui.Controls.TabbedPage { }
