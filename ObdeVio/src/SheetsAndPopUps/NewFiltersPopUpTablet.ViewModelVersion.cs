/*
 * Tablet filter pop-up that gets its view model through the constructor and passes user actions to
 * it. Each row in the list is a checkbox bound one-way to the item's IsActive, with a transparent
 * layer on top whose tap sends the item to the toggle command. The checkbox therefore changes only
 * when the view model updates IsActive. Pressing Enter in the search entry runs the immediate
 * search and then removes focus so the keyboard hides.
 */
using DevExpress.Maui.Editors;
using DevExpress.Maui.Controls;
using Mopups.Services;
using ObdeVio.Models;
using ObdeVio.Services.Interfaces;
using ObdeVio.ViewModels.SheetsAndPopUps;
using Microsoft.Extensions.Logging;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUpTablet : Mopups.Pages.PopupPage
{
    public NewFiltersPopUpTablet(NewFilterPopUpViewModel pVm)
    {
        InitializeComponent();
        // The handlers below read this binding context back and cast it; if it held another type,
        // their commands would silently not run.
        BindingContext = pVm;
    }

    // Item template for the tablet filter list: a labelled checkbox with a tap layer on top
    private DataTemplate CreateFilterItemTemplate()
    {
        // The factory runs once for each item, so every row gets its own controls and its own tap
        // handler bound to that row's item.
        return new DataTemplate(() =>
        {
            var itemGrid = new Grid();

            var itemLayout = new StackLayout
            {
                InputTransparent = false,
                Spacing = 10d,
                Padding = new Thickness(10d),
                BackgroundColor = Colors.Transparent,
                Margin = new Thickness(0d, 0d, 0d, 5d),
                Orientation = StackOrientation.Horizontal
            };

            var checkEdit = new CheckEdit();
            checkEdit.SetBinding(CheckEdit.LabelProperty, "NameDescr");
            checkEdit.SetValue(CheckEdit.LabelFontSizeProperty, 18d);
            checkEdit.SetValue(CheckEdit.LabelColorProperty, Colors.Black);
            checkEdit.SetDynamicResource(CheckEdit.CheckBoxColorProperty, "ThemeColor");
            checkEdit.SetValue(CheckEdit.CheckBoxIndentProperty, 10d);
            checkEdit.SetValue(CheckEdit.CheckBoxAlignmentProperty, TextAlignment.Start);
            checkEdit.SetDynamicResource(CheckEdit.CheckedCheckBoxColorProperty, "ThemeColor");
            // Because the binding is one-way, a tap never writes IsActive directly, and the
            // checked state follows the view model only.
            checkEdit.SetBinding(CheckEdit.IsCheckedProperty, "IsActive", BindingMode.OneWay);

            itemLayout.Children.Add(checkEdit);
            itemGrid.Children.Add(itemLayout);

            var tapLayer = new StackLayout
            {
                BackgroundColor = Colors.Transparent
            };

            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += CheckEdit_CheckedChanged;
            // Binding the parameter to "." passes the row's own item, which arrives as e.Parameter
            // in the tap handler.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            tapLayer.GestureRecognizers.Add(tapGesture);

            // The tap layer is added last to the same grid cell, so it sits above the checkbox and
            // takes the touches instead of the checkbox.
            itemGrid.Children.Add(tapLayer);
            return itemGrid;
        });
    }

    // Checkbox toggle for tablet list items
    private void CheckEdit_CheckedChanged(object s, Microsoft.Maui.Controls.TappedEventArgs e)
    {
        // A tap is ignored unless the row's item is a TabletItemFilter.
        if (BindingContext is NewFilterPopUpViewModel vm && e.Parameter is TabletItemFilter f)
        {
            vm.ToggleFilterCommand.Execute(f);
        }
    }

    // Search keyboard events
    private void OnSearchKeyboardFocused(object sender, System.EventArgs e)
    {
    }

    private void OnSearchKeyboardUnfocused(object sender, System.EventArgs e)
    {
    }

    private void OnSearchKeyboardCompleted(object sender, System.EventArgs e)
    {
        try
        {
            // Execute immediate search when keyboard Enter is pressed
            if (BindingContext is NewFilterPopUpViewModel vm)
            {
                vm.ImmediateSearchCommand.Execute(null);

                // Hide keyboard
                if (sender is Microsoft.Maui.Controls.Entry entry)
                {
                    entry.Unfocus();
                }
            }
        }
        catch (Exception ex)
        {
            // Failures are only written to debug output, and the user sees nothing.
            System.Diagnostics.Debug.WriteLine($"Search keyboard completed error: {ex.Message}");
        }
    }
}
