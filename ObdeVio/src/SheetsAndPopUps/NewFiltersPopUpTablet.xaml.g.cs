#pragma warning disable 1591

namespace ObdeVio.SheetsAndPopUps {
    
    
    /// <summary>
    /// NewFiltersPopUpTablet
    /// </summary>
    public partial class NewFiltersPopUpTablet : global::Mopups.Pages.PopupPage {
        private sealed partial class FilterItemTemplate {
            
            internal object LoadDataTemplate() {
                global::DevExpress.Maui.Editors.CheckEdit checkEdit = new global::DevExpress.Maui.Editors.CheckEdit();
                Microsoft.Maui.Controls.Label label = new Microsoft.Maui.Controls.Label();
                Microsoft.Maui.Controls.StackLayout stackLayout = new Microsoft.Maui.Controls.StackLayout();
                global::Microsoft.Maui.Controls.TapGestureRecognizer tapGestureRecognizer = new global::Microsoft.Maui.Controls.TapGestureRecognizer();
                global::Microsoft.Maui.Controls.StackLayout stackLayout1 = new global::Microsoft.Maui.Controls.StackLayout();
                global::Microsoft.Maui.Controls.Grid grid = new global::Microsoft.Maui.Controls.Grid();
                global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(grid, new global::Microsoft.Maui.Controls.Internals.NameScope());
                stackLayout.InputTransparent = false;
                stackLayout.Spacing = 10;
                stackLayout.Padding = new Microsoft.Maui.Thickness(10);
                stackLayout.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
                stackLayout.Margin = new Microsoft.Maui.Thickness(0, 0, 0, 5);
                stackLayout.Orientation = Microsoft.Maui.Controls.StackOrientation.Horizontal;
                checkEdit.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.LabelProperty, new global::Microsoft.Maui.Controls.Binding("NameDescr"));
                checkEdit.LabelFontSize = 18;
                checkEdit.LabelColor = Microsoft.Maui.Graphics.Colors.Black;
                checkEdit.SetDynamicResource(global::DevExpress.Maui.Editors.CheckEdit.CheckBoxColorProperty, "ThemeColor");
                checkEdit.CheckBoxIndent = 10;
                checkEdit.CheckBoxAlignment = Microsoft.Maui.TextAlignment.Start;
                checkEdit.SetDynamicResource(global::DevExpress.Maui.Editors.CheckEdit.CheckedCheckBoxColorProperty, "ThemeColor");
                checkEdit.SetBinding(global::DevExpress.Maui.Editors.CheckEdit.IsCheckedProperty, new global::Microsoft.Maui.Controls.Binding("IsActive", global::Microsoft.Maui.Controls.BindingMode.TwoWay));
                stackLayout.Children.Add(checkEdit);
                label.SetBinding(global::Microsoft.Maui.Controls.Label.TextProperty, new global::Microsoft.Maui.Controls.Binding("AllBrandsCount", stringFormat: "({0})"));
                label.TextColor = Microsoft.Maui.Graphics.Colors.Black;
                label.FontSize = 16;
                stackLayout.Children.Add(label);
                grid.Children.Add(stackLayout);
                stackLayout1.BackgroundColor = Microsoft.Maui.Graphics.Colors.Transparent;
                tapGestureRecognizer.Tapped += new System.EventHandler<Microsoft.Maui.Controls.TappedEventArgs>(root.CheckEdit_CheckedChanged);
                tapGestureRecognizer.SetBinding(global::Microsoft.Maui.Controls.TapGestureRecognizer.CommandParameterProperty, new global::Microsoft.Maui.Controls.Binding("."));
                stackLayout1.GestureRecognizers.Add(tapGestureRecognizer);
                grid.Children.Add(stackLayout1);
                return grid;
            }
        }
    }
}

#pragma warning restore 1591
