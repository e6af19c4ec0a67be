/*
 * Defines a placeholder control with a busy flag, box colour and corner radius as bindable
 * properties. Each property wrapper reads and writes through GetValue and SetValue, so bindings,
 * styles and code all share one stored value.
 */
namespace ObdeVio.CustomControls;

public partial class SkeletonViewCategoriesGrid
{
    /// <summary>
    /// Defaults to true, so the control starts in its busy state; TwoWay pushes changes back to the
    /// bound source.
    /// </summary>
    public static readonly BindableProperty IsSkeletonBusyProperty =
        BindableProperty.Create(
            nameof(IsSkeletonBusy),
            typeof(bool),
            typeof(SkeletonViewCategoriesGrid),
            true,
            BindingMode.TwoWay);

    /// <summary>
    /// The colour is ARGB: black with alpha 0x55, which is 85 of 255 or about one third opaque.
    /// </summary>
    public static readonly BindableProperty BoxColorProperty =
        BindableProperty.Create(
            nameof(BoxColor),
            typeof(Color),
            typeof(SkeletonViewCategoriesGrid),
            Color.FromArgb("#55000000"),
            BindingMode.TwoWay);

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(
            nameof(CornerRadius),
            typeof(float),
            typeof(SkeletonViewCategoriesGrid),
            15f,
            BindingMode.TwoWay);

    public SkeletonViewCategoriesGrid()
    {
        InitializeComponent();
    }

    public bool IsSkeletonBusy
    {
        get => (bool)GetValue(IsSkeletonBusyProperty);
        // Setting the same value again raises no property-changed notification.
        set => SetValue(IsSkeletonBusyProperty, value);
    }

    public Color BoxColor
    {
        get => (Color)GetValue(BoxColorProperty);
        set => SetValue(BoxColorProperty, value);
    }

    public float CornerRadius
    {
        get => (float)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }
}
