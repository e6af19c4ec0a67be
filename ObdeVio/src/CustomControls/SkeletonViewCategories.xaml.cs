/*
 * Defines a content view whose busy flag, box color and corner radius are bindable properties, so
 * markup, bindings and code share one value store.
 */
namespace ObdeVio.CustomControls;

public partial class SkeletonViewCategories : ContentView
{
    /// <summary>
    /// The registered name must match the IsSkeletonBusy property for bindings to resolve; the
    /// default of true makes the view start busy.
    /// </summary>
    public static readonly BindableProperty IsSkeletonBusyProperty = BindableProperty.Create(
        "IsSkeletonBusy", typeof(bool), typeof(SkeletonViewCategories), true);

    public bool IsSkeletonBusy
    {
        get => (bool)GetValue(IsSkeletonBusyProperty);
        set => SetValue(IsSkeletonBusyProperty, value);
    }

    /// <summary>
    /// ARGB hex: alpha 0x55 gives black at about one-third opacity.
    /// </summary>
    public static readonly BindableProperty BoxColorProperty =
        BindableProperty.Create(nameof(BoxColor), typeof(Color), typeof(SkeletonViewCategories),
            Color.FromArgb("#55000000"));

    public Color BoxColor
    {
        get => (Color)GetValue(BoxColorProperty);
        set => SetValue(BoxColorProperty, value);
    }

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(SkeletonViewCategories), 15f);

    public float CornerRadius
    {
        get => (float)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public SkeletonViewCategories()
    {
        InitializeComponent();
    }
}
