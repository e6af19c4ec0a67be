/*
 * Builds, in code, the row template for one filter option: a checkbox labelled with the option
 * name beside a bracketed count, both bound to the row's data item. A transparent layer over the
 * row catches every tap and passes the item to CheckEdit_CheckedChanged, so the checkbox only
 * mirrors IsActive.
 */
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;
using Mopups.Hosting;
using Mopups.Pages;
using Mopups.Services;
using ObdeVio.Converters;
using ObdeVio.Models;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class NewFiltersPopUpTablet : Mopups.Pages.PopupPage
    {
        /// <summary>
        /// Returns a new grid on each call, so every row has its own controls.
        /// </summary>
        private Grid LoadFilterItemTemplate()
        {
            var grid = new Grid();

            var itemLayout = new StackLayout
            {
                InputTransparent = false,
                Spacing = 10,
                Padding = new Thickness(10),
                BackgroundColor = Colors.Transparent,
                Margin = new Thickness(0, 0, 0, 5),
                Orientation = StackOrientation.Horizontal
            };

            var checkEdit = new CheckEdit();
            checkEdit.SetBinding(CheckEdit.LabelProperty, new Binding("NameDescr"));
            checkEdit.SetValue(CheckEdit.LabelFontSizeProperty, 18d);
            checkEdit.SetValue(CheckEdit.LabelColorProperty, Colors.Black);
            checkEdit.SetDynamicResource(CheckEdit.CheckBoxColorProperty, "ThemeColor");
            checkEdit.SetValue(CheckEdit.CheckBoxIndentProperty, 10d);
            checkEdit.SetValue(CheckEdit.CheckBoxAlignmentProperty, TextAlignment.Start);
            checkEdit.SetDynamicResource(CheckEdit.CheckedCheckBoxColorProperty, "ThemeColor");
            // One-way, so the checkbox shows IsActive but never writes it back; changes go through
            // the tap handler.
            checkEdit.SetBinding(CheckEdit.IsCheckedProperty, new Binding("IsActive", BindingMode.OneWay));
            itemLayout.Children.Add(checkEdit);

            var countLabel = new Label
            {
                TextColor = Colors.Black,
                FontSize = 16
            };
            // A count of 12 is shown as (12).
            countLabel.SetBinding(Label.TextProperty, new Binding("AllTeamsCount", stringFormat: "({0})"));
            itemLayout.Children.Add(countLabel);

            grid.Children.Add(itemLayout);

            // Added after itemLayout in the same grid cell, so it sits on top and takes taps aimed
            // at the checkbox or label.
            var tapOverlay = new StackLayout
            {
                BackgroundColor = Colors.Transparent
            };
            var tapGesture = new TapGestureRecognizer();
            tapGesture.Tapped += CheckEdit_CheckedChanged;
            // The row's own data item becomes the tap parameter, which the handler reads through
            // TappedEventArgs.Parameter.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            tapOverlay.GestureRecognizers.Add(tapGesture);
            grid.Children.Add(tapOverlay);

            return grid;
        }
    }
}
