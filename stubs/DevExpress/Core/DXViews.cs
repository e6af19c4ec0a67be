// Stand-in for the suite's core views (DevExpress.Maui.Core: DXViewBase, DXBorder, DXContentPresenter, DXButton, DXToggleButton, DXSwitch):
// plain MAUI ContentViews that show their content as a Label, raise Clicked and run their Command when tapped (Microsoft.Maui.IButton.Clicked).
using System;
using System.Windows.Input;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Core;

public enum DXButtonType { Accent, Filled, Outlined, ToolButton, Link }
public enum IconVisibility { Auto, Always, Never }
public enum DXScrollToPosition { MakeVisible, Start, Middle, End }
public enum SwitchPlacement { Start, End, Left, Right }

public class ValueChangedEventArgs<T> : EventArgs
{
    public ValueChangedEventArgs(T oldValue, T newValue) { OldValue = oldValue; NewValue = newValue; }
    public T OldValue { get; }
    public T NewValue { get; }
}

public class DXViewBase : DXViewBaseCore
{
    static readonly BPRegistrar<DXViewBase> reg = new();
    public static readonly BindableProperty CornerRadiusProperty = reg.Create("CornerRadius", new CornerRadius());
    public static readonly BindableProperty BorderColorProperty = reg.Create<Color>("BorderColor", null);
    public static readonly BindableProperty BorderThicknessProperty = reg.Create("BorderThickness", new Thickness());
    public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
    public Thickness BorderThickness { get => (Thickness)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
}

public class DXBorder : DXViewBase
{
    static readonly BPRegistrar<DXBorder> reg = new();
    public static new readonly BindableProperty ContentProperty = reg.Create<object>("Content", null, (x, _, _) => x.UpdateContent());
    public new object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

    /// <summary>The label that shows a content (or text) that is not a view.</summary>
    protected Label ContentLabel { get; } = new Label();
    protected virtual string PresentedText => Content?.ToString();
    protected void UpdateContent()
    {
        if (Content is View view) { base.Content = view; return; }
        ContentLabel.Text = PresentedText;
        base.Content = ContentLabel.Text == null ? null : ContentLabel;
    }
}

public class DXContentPresenterBase : DXBorder
{
    static readonly BPRegistrar<DXContentPresenterBase> reg = new();
    public static readonly BindableProperty TextProperty = reg.Create<string>("Text", null, (x, _, _) => x.UpdateContent());
    public static readonly BindableProperty TextColorProperty = reg.Create<Color>("TextColor", null, (x, _, n) => x.ContentLabel.TextColor = n);
    public static readonly BindableProperty FontSizeProperty = reg.Create("FontSize", 14d, (x, _, n) => x.ContentLabel.FontSize = n);
    public static readonly BindableProperty FontFamilyProperty = reg.Create<string>("FontFamily", null, (x, _, n) => x.ContentLabel.FontFamily = n);
    public static readonly BindableProperty FontAttributesProperty = reg.Create("FontAttributes", FontAttributes.None, (x, _, n) => x.ContentLabel.FontAttributes = n);
    public static readonly BindableProperty FontAutoScalingEnabledProperty = reg.Create("FontAutoScalingEnabled", true);
    public static readonly BindableProperty TextLineBreakModeProperty = reg.Create("TextLineBreakMode", LineBreakMode.TailTruncation, (x, _, n) => x.ContentLabel.LineBreakMode = n);
    public static readonly BindableProperty TextHorizontalAlignmentProperty = reg.Create("TextHorizontalAlignment", TextAlignment.Center, (x, _, n) => x.ContentLabel.HorizontalTextAlignment = n);
    public static readonly BindableProperty HorizontalContentAlignmentProperty = reg.Create("HorizontalContentAlignment", LayoutAlignment.Center, (x, _, n) => x.ContentLabel.HorizontalOptions = new LayoutOptions(n, false));
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
    [System.ComponentModel.TypeConverter(typeof(FontSizeConverter))]
    public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }
    public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }
    public FontAttributes FontAttributes { get => (FontAttributes)GetValue(FontAttributesProperty); set => SetValue(FontAttributesProperty, value); }
    public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
    public LineBreakMode TextLineBreakMode { get => (LineBreakMode)GetValue(TextLineBreakModeProperty); set => SetValue(TextLineBreakModeProperty, value); }
    public TextAlignment TextHorizontalAlignment { get => (TextAlignment)GetValue(TextHorizontalAlignmentProperty); set => SetValue(TextHorizontalAlignmentProperty, value); }
    public LayoutAlignment HorizontalContentAlignment { get => (LayoutAlignment)GetValue(HorizontalContentAlignmentProperty); set => SetValue(HorizontalContentAlignmentProperty, value); }
    protected override string PresentedText => Content?.ToString() ?? Text;
}

public class DXContentPresenter : DXContentPresenterBase
{
    static readonly BPRegistrar<DXContentPresenter> reg = new();
    /// <summary>
    /// Icon and its color, width, height, size and indent are only stored in this stub and are
    /// never drawn, so a presenter shows just its content or text; the suite's DXContentPresenter
    /// shows the icon beside the content.
    /// </summary>
    public static readonly BindableProperty IconProperty = reg.Create<ImageSource>("Icon", null);
    public static readonly BindableProperty IconColorProperty = reg.Create<Color>("IconColor", null);
    public static readonly BindableProperty IconWidthProperty = reg.Create("IconWidth", -1d);
    public static readonly BindableProperty IconHeightProperty = reg.Create("IconHeight", -1d);
    public static readonly BindableProperty IconSizeProperty = reg.Create("IconSize", -1d);
    public static readonly BindableProperty IconIndentProperty = reg.Create("IconIndent", 0d);
    [System.ComponentModel.TypeConverter(typeof(ImageSourceConverter))]
    public ImageSource Icon { get => (ImageSource)GetValue(IconProperty); set => SetValue(IconProperty, value); }
    public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
    public double IconWidth { get => (double)GetValue(IconWidthProperty); set => SetValue(IconWidthProperty, value); }
    public double IconHeight { get => (double)GetValue(IconHeightProperty); set => SetValue(IconHeightProperty, value); }
    public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
    public double IconIndent { get => (double)GetValue(IconIndentProperty); set => SetValue(IconIndentProperty, value); }
}

/// <summary>A pressable content view: a tap (IButton.Clicked) raises Clicked and runs Command with CommandParameter.</summary>
public class DXButtonBase : DXContentPresenter, IButton
{
    static readonly BPRegistrar<DXButtonBase> reg = new();
    public static readonly BindableProperty CommandProperty = reg.Create<ICommand>("Command", null);
    public static readonly BindableProperty CommandParameterProperty = reg.Create<object>("CommandParameter", null);
    /// <summary>
    /// The ripple, the pressed scale and the pressed and disabled colors below are only stored in
    /// this stub and are never applied while the button is pressed or disabled; the suite's buttons
    /// restyle themselves in those states.
    /// </summary>
    public static readonly BindableProperty UseRippleEffectProperty = reg.Create("UseRippleEffect", true);
    public static readonly BindableProperty PressedScaleProperty = reg.Create("PressedScale", 1d);
    public static readonly BindableProperty PressedBackgroundColorProperty = reg.Create<Color>("PressedBackgroundColor", null);
    public static readonly BindableProperty PressedBorderColorProperty = reg.Create<Color>("PressedBorderColor", null);
    public static readonly BindableProperty PressedTextColorProperty = reg.Create<Color>("PressedTextColor", null);
    public static readonly BindableProperty PressedIconColorProperty = reg.Create<Color>("PressedIconColor", null);
    public static readonly BindableProperty DisabledBackgroundColorProperty = reg.Create<Color>("DisabledBackgroundColor", null);
    public static readonly BindableProperty DisabledBorderColorProperty = reg.Create<Color>("DisabledBorderColor", null);
    public static readonly BindableProperty DisabledTextColorProperty = reg.Create<Color>("DisabledTextColor", null);
    public static readonly BindableProperty DisabledIconColorProperty = reg.Create<Color>("DisabledIconColor", null);
    public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
    public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
    public bool UseRippleEffect { get => (bool)GetValue(UseRippleEffectProperty); set => SetValue(UseRippleEffectProperty, value); }
    public double PressedScale { get => (double)GetValue(PressedScaleProperty); set => SetValue(PressedScaleProperty, value); }
    public Color PressedBackgroundColor { get => (Color)GetValue(PressedBackgroundColorProperty); set => SetValue(PressedBackgroundColorProperty, value); }
    public Color PressedBorderColor { get => (Color)GetValue(PressedBorderColorProperty); set => SetValue(PressedBorderColorProperty, value); }
    public Color PressedTextColor { get => (Color)GetValue(PressedTextColorProperty); set => SetValue(PressedTextColorProperty, value); }
    public Color PressedIconColor { get => (Color)GetValue(PressedIconColorProperty); set => SetValue(PressedIconColorProperty, value); }
    public Color DisabledBackgroundColor { get => (Color)GetValue(DisabledBackgroundColorProperty); set => SetValue(DisabledBackgroundColorProperty, value); }
    public Color DisabledBorderColor { get => (Color)GetValue(DisabledBorderColorProperty); set => SetValue(DisabledBorderColorProperty, value); }
    public Color DisabledTextColor { get => (Color)GetValue(DisabledTextColorProperty); set => SetValue(DisabledTextColorProperty, value); }
    public Color DisabledIconColor { get => (Color)GetValue(DisabledIconColorProperty); set => SetValue(DisabledIconColorProperty, value); }

    public event EventHandler Clicked;
    public event EventHandler Pressed;
    public event EventHandler Released;

    /// <summary>What a tap does: nothing while disabled; otherwise Clicked, then Command.</summary>
    public void SendClicked()
    {
        if (!IsEnabled) return;
        OnClicked();
        Clicked?.Invoke(this, EventArgs.Empty);
        var command = Command;
        if (command != null && command.CanExecute(CommandParameter)) command.Execute(CommandParameter);
    }
    protected virtual void OnClicked() { }

    void IButton.Clicked() => SendClicked();
    void IButton.Pressed() => Pressed?.Invoke(this, EventArgs.Empty);
    void IButton.Released() => Released?.Invoke(this, EventArgs.Empty);
    Color IButtonStroke.StrokeColor => BorderColor;
    double IButtonStroke.StrokeThickness => BorderThickness.Left;
    int IButtonStroke.CornerRadius => (int)CornerRadius.TopLeft;
}

public class DXButton : DXButtonBase
{
    static readonly BPRegistrar<DXButton> reg = new();
    /// <summary>
    /// ButtonType is only stored in this stub and changes nothing on screen; the suite's DXButton
    /// takes its look from this type.
    /// </summary>
    public static readonly BindableProperty ButtonTypeProperty = reg.Create("ButtonType", DXButtonType.Accent);
    public DXButtonType ButtonType { get => (DXButtonType)GetValue(ButtonTypeProperty); set => SetValue(ButtonTypeProperty, value); }
}

/// <summary>A button that flips IsChecked on each tap.</summary>
public class DXToggleButton : DXButtonBase
{
    static readonly BPRegistrar<DXToggleButton> reg = new();
    public static readonly BindableProperty IsCheckedProperty = reg.Create("IsChecked", false, (x, o, n) => x.CheckedChanged?.Invoke(x, new ValueChangedEventArgs<bool>(o, n)), defaultBindingMode: BindingMode.TwoWay);
    /// <summary>
    /// The checked colors are only stored in this stub, so flipping IsChecked changes nothing on
    /// screen; the suite's DXToggleButton uses them while the button is checked.
    /// </summary>
    public static readonly BindableProperty CheckedBackgroundColorProperty = reg.Create<Color>("CheckedBackgroundColor", null);
    public static readonly BindableProperty CheckedBorderColorProperty = reg.Create<Color>("CheckedBorderColor", null);
    public static readonly BindableProperty CheckedTextColorProperty = reg.Create<Color>("CheckedTextColor", null);
    public static readonly BindableProperty CheckedPressedBackgroundColorProperty = reg.Create<Color>("CheckedPressedBackgroundColor", null);
    public static readonly BindableProperty CheckedPressedBorderColorProperty = reg.Create<Color>("CheckedPressedBorderColor", null);
    public static readonly BindableProperty CheckedDisabledBackgroundColorProperty = reg.Create<Color>("CheckedDisabledBackgroundColor", null);
    public static readonly BindableProperty CheckedDisabledBorderColorProperty = reg.Create<Color>("CheckedDisabledBorderColor", null);
    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    public Color CheckedBackgroundColor { get => (Color)GetValue(CheckedBackgroundColorProperty); set => SetValue(CheckedBackgroundColorProperty, value); }
    public Color CheckedBorderColor { get => (Color)GetValue(CheckedBorderColorProperty); set => SetValue(CheckedBorderColorProperty, value); }
    public Color CheckedTextColor { get => (Color)GetValue(CheckedTextColorProperty); set => SetValue(CheckedTextColorProperty, value); }
    public event EventHandler<ValueChangedEventArgs<bool>> CheckedChanged;
    protected override void OnClicked() => IsChecked = !IsChecked;
}

/// <summary>A switch with a content label: a tap flips IsChecked and raises CheckedChanged.</summary>
public class DXSwitch : DXContentPresenterBase, IButton
{
    static readonly BPRegistrar<DXSwitch> reg = new();
    public static readonly BindableProperty IsCheckedProperty = reg.Create("IsChecked", false, (x, o, n) => x.CheckedChanged?.Invoke(x, new ValueChangedEventArgs<bool>(o, n)), defaultBindingMode: BindingMode.TwoWay);
    /// <summary>
    /// The placement, thumb and track properties are only stored in this stub, which draws no
    /// switch at all, just the content label; the suite's DXSwitch draws a track and thumb beside
    /// its content.
    /// </summary>
    public static readonly BindableProperty SwitchPlacementProperty = reg.Create("SwitchPlacement", SwitchPlacement.End);
    public static readonly BindableProperty ThumbColorProperty = reg.Create<Color>("ThumbColor", null);
    public static readonly BindableProperty TrackColorProperty = reg.Create<Color>("TrackColor", null);
    public static readonly BindableProperty CheckedTextColorProperty = reg.Create<Color>("CheckedTextColor", null);
    public static readonly BindableProperty CheckedTrackBorderColorProperty = reg.Create<Color>("CheckedTrackBorderColor", null);
    public static readonly BindableProperty CheckedTrackColorProperty = reg.Create<Color>("CheckedTrackColor", null);
    public static readonly BindableProperty CheckedThumbColorProperty = reg.Create<Color>("CheckedThumbColor", null);
    public static readonly BindableProperty ThumbHeightProperty = reg.Create("ThumbHeight", -1d);
    public static readonly BindableProperty ThumbWidthProperty = reg.Create("ThumbWidth", -1d);
    public static readonly BindableProperty CheckedThumbHeightProperty = reg.Create("CheckedThumbHeight", -1d);
    public static readonly BindableProperty CheckedThumbWidthProperty = reg.Create("CheckedThumbWidth", -1d);
    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    public SwitchPlacement SwitchPlacement { get => (SwitchPlacement)GetValue(SwitchPlacementProperty); set => SetValue(SwitchPlacementProperty, value); }
    public Color ThumbColor { get => (Color)GetValue(ThumbColorProperty); set => SetValue(ThumbColorProperty, value); }
    public Color TrackColor { get => (Color)GetValue(TrackColorProperty); set => SetValue(TrackColorProperty, value); }
    public event EventHandler<ValueChangedEventArgs<bool>> CheckedChanged;
    void IButton.Clicked() { if (IsEnabled) IsChecked = !IsChecked; }
    void IButton.Pressed() { }
    void IButton.Released() { }
    Color IButtonStroke.StrokeColor => BorderColor;
    double IButtonStroke.StrokeThickness => BorderThickness.Left;
    int IButtonStroke.CornerRadius => (int)CornerRadius.TopLeft;
}
