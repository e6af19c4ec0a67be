/*
 * Builds the brand filter bottom sheet and describes each brand row in code. LoadDataTemplate
 * makes a grid that holds a horizontal stack with a checkbox bound to the item's IsActive, a count
 * label, and an empty transparent stack that carries the tap handler. UnCheckAllExceptFirst keeps
 * only the first list entry once the all-results box is ticked.
 */
using DevExpress.Maui.Editors;
using Plugin.Maui.BottomSheet;
using ObdeVio.Models;
using ObdeVio.ViewModels;

namespace ObdeVio.SheetsAndPopUps
{
    /// <summary>
    /// Makes a New Filters PopUp filled with FilterOptions
    /// </summary>
    public partial class NewFiltersPopUp : BottomSheet
    {
        /// <summary>
        /// NewFiltersPopUp Constructor , for initializing layout
        /// </summary>
        public NewFiltersPopUp()
        {
                InitializeComponent();
        }
        /// <summary>Διεγραφή όλων των εκτός του πρώτου από την λίστα
        /// <para><b>Zero means nothing selected, One means show All filters</b></para>
        /// </summary>
        public void UnCheckAllExceptFirst()
        {
            // The method does nothing unless the all-results box is checked. The loop starts at 1,
            // so entry 0 is left alone, and a list with zero or one entry is never touched.
            if (CheckEdit_AllResults.IsChecked)
                for (int i = 1; i < BrandFiltersList.Count; i++)
                    BrandFiltersList[i].IsActive = false;
        }
        private object LoadDataTemplate()
        {
            var grid = new Grid();

            var st = new StackLayout
            {
                InputTransparent = false,
                Spacing = 10,
                Padding = new Thickness(10, 5, 10, 8),
                BackgroundColor = Colors.Transparent,
                Margin = new Thickness(0, 0, 0, 5),
                Orientation = StackOrientation.Horizontal
            };
            var checkEdit = new CheckEdit()
            {
                LabelFontSize = 18,
                LabelColor = Colors.Black,
                CheckBoxIndent = 10,
                CheckBoxAlignment = TextAlignment.Start
            };
            // These bindings resolve against whatever item becomes the row's BindingContext, so
            // the item must expose NameDescr, IsActive and AllBrandsCount.
            checkEdit.SetBinding(CheckEdit.LabelProperty, new Binding("NameDescr"));
            checkEdit.SetDynamicResource(CheckEdit.CheckBoxColorProperty, "ThemeColor");
            checkEdit.SetDynamicResource(CheckEdit.CheckedCheckBoxColorProperty, "ThemeColor");
            // TwoWay means ticking the box writes back to the item's IsActive, so the filter state
            // and the checkbox stay in step.
            checkEdit.SetBinding(CheckEdit.IsCheckedProperty, new Binding("IsActive", mode: BindingMode.TwoWay));
            st.Add(checkEdit);
            var count_label = new Label()
            {
                TextColor = Colors.Black,
                FontSize = 16
            };
            // For example, an AllBrandsCount of 12 shows as "(12)".
            count_label.SetBinding(Microsoft.Maui.Controls.Label.TextProperty, new Binding("AllBrandsCount", stringFormat: "({0})"));
            st.Add(count_label);
            grid.Add(st);

            var sviewer = new StackLayout
            {
                BackgroundColor = Colors.Transparent,
            };
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += CheckEdit_CheckedChanged;
            // The "." path passes the row's own item as the command parameter.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty,new Binding("."));
            sviewer.GestureRecognizers.Add(tapGestureRecognizer);
            // Neither child gets a row or column, so both share the grid's single cell, and
            // sviewer, added last, sits over the row content.
            grid.Add(sviewer);

            return grid;
        }
    }
}
