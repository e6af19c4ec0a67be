/*
 * A bordered view whose tap handling and ripple follow its three properties and its Tap
 * subscriptions. Setting any property, or adding or removing a Tap handler, reruns
 * UpdateCoreProperties. That method pushes the derived values to the core ripple settings and to
 * the gesture recognizer.
 */
using System;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Core.Native;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal;
public class RippleEffectView : DXBorder {
    public static readonly BindableProperty PressedColorProperty = BindingUtils.Instance.CreateBindableProperty<RippleEffectView, Color>(nameof(PressedColor), Colors.Transparent, BindingMode.TwoWay, null, (x, o, n) => ((DXViewBaseCore)x).UpdateCoreProperties());
    public static readonly BindableProperty AllowTapProperty = BindingUtils.Instance.CreateBindableProperty<RippleEffectView, bool?>(nameof(AllowTap), default, BindingMode.TwoWay, null, (x, o, n) => ((DXViewBaseCore)x).UpdateCoreProperties());
    public static readonly BindableProperty UseRippleEffectProperty = BindingUtils.Instance.CreateBindableProperty<RippleEffectView, bool>(nameof(UseRippleEffect), true, BindingMode.TwoWay, null, (x, o, n) => ((DXViewBaseCore)x).UpdateCoreProperties());
    /// <summary>
    /// Counts attached Tap handlers so that tapping switches on by itself while anyone listens.
    /// </summary>
    int tapEventSubscribersCount;
    internal static void Init() { }
    protected internal override void UpdateCoreProperties() {
        base.UpdateCoreProperties();
        // The ripple shows only when tapping is allowed, and it covers the whole view.
        CoreUseRippleEffect = UseRippleEffect && ActualAllowTap;
        CoreRippleEffectPosition = RippleEffectPosition.Cover;
        CoreRippleColor = PressedColor;
        DXGestureRecognizer.RecognizeTap = ActualAllowTap;
    }
    public Color PressedColor {
        get => (Color)GetValue(PressedColorProperty);
        set => SetValue(PressedColorProperty, value);
    }
    public bool? AllowTap {
        get => (bool?)GetValue(AllowTapProperty);
        set => SetValue(AllowTapProperty, value);
    }
    public bool UseRippleEffect {
        get => (bool)GetValue(UseRippleEffectProperty);
        set => SetValue(UseRippleEffectProperty, value);
    }
    /// <summary>
    /// An explicit AllowTap wins; null means taps are allowed while at least one Tap handler is
    /// attached.
    /// </summary>
    bool ActualAllowTap => AllowTap ?? (tapEventSubscribersCount > 0);
    public new event EventHandler<DXTapEventArgs> Tap {
        add {
            base.Tap += value;
            tapEventSubscribersCount++;
            UpdateCoreProperties();
        }
        remove {
            base.Tap -= value;
            // The count is kept from going below zero even if removals outnumber additions.
            if(tapEventSubscribersCount > 0)
                tapEventSubscribersCount--;
            UpdateCoreProperties();
        }
    }
    /// <summary>
    /// User interaction follows the same rule as tap recognition.
    /// </summary>
    protected internal sealed override bool UserInteractionEnabled => ActualAllowTap;
}
