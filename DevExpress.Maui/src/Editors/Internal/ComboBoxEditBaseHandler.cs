/*
 * Connects a ComboBoxEditBase to the Android combo box. Setup gives the native view a formatter
 * and hooks its events, ConnectHandler hooks the element's events, and DisconnectHandler unhooks
 * both and releases native resources. Single property changes go through UpdateValue, while
 * UpdateAll pushes the whole state. Text typed into the native filter goes to the element's data
 * provider and back into FilterText. The drop-down's open state moves both ways under a locker, so
 * neither side acts while the other is being applied.
 */
namespace DevExpress.Maui.Editors.Internal;

using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.CollectionView;
using A = global::Android;
using AAndroid = global::Android.Views;
using ADrawable = global::Android.Graphics.Drawables;
using APopup = global::Android.Widget.PopupWindow;
public abstract class ComboBoxEditBaseHandler<TVirtualView> : ItemsEditBaseHandler<TVirtualView, CE.ComboBoxEdit>
where TVirtualView : ComboBoxEditBase {
    /// <summary>
    /// Both directions of the drop-down state run through DoLockedActionIfNotLocked on this locker,
    /// so while one runs the other does nothing.
    /// </summary>
    Locker DropDownPropertyLocker { get; } = new();
    #region Setup
    protected override void Setup(CE.ComboBoxEdit platformView) {
        base.Setup(platformView);
        // The wrapper is made once, around the formatter the element has at setup.
        platformView.Formatter = new ItemFormatterWrapper(Element.ItemFormatter);
        platformView.DropDownStateChange += OnDropDownStateChange;
        platformView.FilterTextChanged += OnFilterTextChanged;
    }
    protected override void ConnectHandler(CE.ComboBoxEdit platformView) {
        base.ConnectHandler(platformView);
        Element.ItemFormatterChanged += OnElementItemFormatterChanged;
        Element.FilterTextChanged += OnVirtualFilterTextChanged;
    }
    protected override void DisconnectHandler(CE.ComboBoxEdit platformView) {
        base.DisconnectHandler(platformView);
        // Each side is unhooked only if it still exists.
        if(platformView != null) {
            platformView.DropDownStateChange -= OnDropDownStateChange;
            platformView.FilterTextChanged -= OnFilterTextChanged;
            platformView.ReleaseResources();
        }
        if(Element != null) {
            Element.ItemFormatterChanged -= OnElementItemFormatterChanged;
            Element.FilterTextChanged -= OnVirtualFilterTextChanged;
        }
    }
    protected override CE.ComboBoxEdit CreateNativeView()
        => new CE.ComboBoxEdit(Context);
    #endregion
    #region UpdateValue
    public override void UpdateValue(string property) {
        // Without a platform view every update is skipped.
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        switch(property) {
            case nameof(Element.IsFilterEnabled):
                // Clears any filter when filtering is not actually enabled, then tells the native
                // view.
                UpdatePerformFiltering();
                UpdateFilterEnabled();
                break;
            case nameof(Element.IsDropDownIconVisible):
                UpdateIsDropDownIconVisible();
                break;
            case nameof(Element.DropDownIcon):
                UpdateDropDownIcon();
                break;
            case nameof(Element.DropDownIconColor):
                UpdateDropDownIconColor();
                break;
            case nameof(Element.DropDownBackgroundColor):
                UpdateDropDownBackgroundColor();
                break;
            case nameof(Element.FilterText):
                UpdateFilterText();
                break;
            default:
                base.UpdateValue(property);
                break;
        }
    }
    protected override void UpdateAll() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        base.UpdateAll();
        UpdateFilterEnabled();
        // A custom drop-down icon hides the native one for now. UpdateDropDownIcon below sets the
        // icon and re-applies IsDropDownIconVisible in its callback.
        if(Element.GetDropDownIcon() != null) {
            control.DropDownIconVisible = false;
        } else {
            UpdateIsDropDownIconVisible();
        }
        // Filter text is restored only when filtering is actually on and FilterText was set
        // explicitly.
        if(Element.ActualIsFilterEnabled) {
            if(Element.IsSet(ComboBoxEditBase.FilterTextProperty)) {
                UpdatePerformFiltering();
                UpdateFilterText();
            }
        }
        UpdateDropDownBackgroundColor();
        UpdateDropDownIcon();
    }
    internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
        if(e.IconType == IconType.DropDown) {
            UpdateDropDownIcon();
        } else {
            base.OnIconPropertyChanged(sender, e);
        }
    }
    protected override void UpdateIconsColors() {
        base.UpdateIconsColors();
        UpdateDropDownIconColor();
    }
    protected override void OnSelectionChanged(object sender, EventArgs e) {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        // The base handles the element side first, then the native view is told.
        base.OnSelectionChanged(sender, e);
        control.HandleSelectionChanged();
    }
    /// <summary>
    /// Called by the native view: refreshes the clear icon, then filters with the typed text, or
    /// with null when there is none.
    /// </summary>
    protected virtual void OnFilterTextChanged(object sender, CE.ComboBoxEdit.FilterTextChangedEventArgs e) {
        UpdateClearIconVisibility();
        PerformFiltering(e.FilterText?.ToString());
    }
    protected void UpdateDropDownOpen() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        // Closing first restores the unfiltered items, then dismisses the native drop-down.
        DropDownPropertyLocker.DoLockedActionIfNotLocked(() => {
            if(Element.IsDropDownOpen) {
                control.ShowDropDown();
            } else {
                ClearTextFilter();
                control.DismissDropDown(false);
            }
        });
    }
    /// <summary>
    /// The data provider filters first; FilterText is then set from the renderer, so the element
    /// reflects the native text.
    /// </summary>
    void PerformFiltering(string constraint) {
        Element.DataProvider.ApplyFilterText(constraint);
        Controller.SetValueFromRenderer(ComboBoxEditBase.FilterTextProperty, constraint);
    }
    #region dropdown
    void UpdateIsDropDownIconVisible() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        control.DropDownIconVisible = Element.IsDropDownIconVisible;
        // Tells the element its native size may have changed after the icon is shown or hidden.
        Element.PlatformSizeChanged();
    }
    void UpdateDropDownIcon() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        UpdateIconCore(Element.GetDropDownIcon(), icon => {
            control.DropDownIcon = icon;
            UpdateIsDropDownIconVisible();
        });
    }
    void UpdateDropDownIconColor() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        control.DropDownIconColor = (int)Element.ActualAppearance.DropDownIconColor.ToAndroidIconColorDX();
    }
    #endregion
    /// <summary>
    /// An element-side FilterText change only refreshes the clear icon here; the native text
    /// follows through UpdateValue.
    /// </summary>
    void OnVirtualFilterTextChanged(object sender, FilterTextChangedEventArgs e) {
        UpdateClearIconVisibility();
    }
    #region Filter Actions
    protected void UpdateFilterEnabled() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        control.FilterEnabled = Element.IsFilterEnabled;
        // True whenever ActualContentDisplayMode has any value.
        control.HasExternContainer = Element.ActualContentDisplayMode != null;
    }
    protected void UpdatePerformFiltering() {
        if(!Element.ActualIsFilterEnabled) {
            // A null constraint clears both the data provider's filter and FilterText.
            PerformFiltering(null);
        }
    }
    #endregion
    void OnDropDownStateChange(object sender, CE.DropDownStateChangedEventArgs e) {
        DropDownPropertyLocker.DoLockedActionIfNotLocked(() => {
            Controller.SetValueFromRenderer(ItemsEditBase.IsDropDownOpenProperty, e.IsDropDownOpened);
        });
    }
    void ClearTextFilter() {
        // Only a DXCollectionView is reset, and it goes back to the wrapper's full collection.
        if(Element.CollectionView is not DXCollectionView collectionView) {
            return;
        }
        collectionView.ItemsSource = Element.CollectionWrapper.Collection;
    }
    void UpdateFilterText() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        control.Text = Element.FilterText;
    }
    void OnElementItemFormatterChanged(object sender, EventArgs e) {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        // The native view reformats its text first, and that text is then copied to the element.
        control.RefreshDisplayText();
        SetDisplayTextFromNative();
    }
    void UpdateDropDownBackgroundColor() {
        if(!TryGetPlatformView(out var control)) {
            return;
        }
        control.DropDownBackgroundColor = (int)Element.ActualAppearance.DropDownBackgroundColor.ToAndroidColor();
    }
    #endregion
}
