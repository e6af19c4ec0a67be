/*
 * Builds the rows of a filter bottom sheet that the user cannot cancel, and keeps selection lists
 * in step with those rows. Each row is a Grid that holds a one-way-bound check box under a
 * transparent tap layer. A tapped row goes to CheckEdit_CheckedChanged, which finds the row's
 * CheckEdit. initializeOrUpdateSelectedItems then uses the item's runtime type to pick one of
 * three lists on the sheet's binding context, which is a VMProductsSearch or an OrderInfo, and
 * addOrRemoveFromSelectedItems adds or removes the item according to its IsActive flag.
 */
using DevExpress.Maui.Editors;
using ObdeVio.Models;
using System.Collections.Generic;
using System.Linq;
using Plugin.Maui.BottomSheet;
using System;
using ObdeVio.ViewModels;
using Mopups.Services;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class NewFiltersPopUp : BottomSheet
    {
        /// <summary>
        /// The handlers below write to the selection lists of the binding context, never to these
        /// three fields.
        /// </summary>
        public SelectionList SelectionList1 = new();
        public SelectionList SelectionList2 = new();
        public SelectionList SelectionList3 = new();

        public NewFiltersPopUp()
        {
            InitializeComponent();
            // With IsCancelable set to false, the plugin's cancel gestures do not dismiss the
            // sheet.
            IsCancelable = false;
        }

        private DataTemplate CreateFilterItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var checkEdit = new CheckEdit
                {
                    LabelFontSize = 18,
                    LabelColor = Colors.Black,
                    CheckBoxIndent = 10,
                    CheckBoxAlignment = TextAlignment.Start
                };
                checkEdit.SetBinding(CheckEdit.LabelProperty, "NameDescr");
                checkEdit.SetDynamicResource(CheckEdit.CheckBoxColorProperty, "ThemeColor");
                checkEdit.SetDynamicResource(CheckEdit.CheckedCheckBoxColorProperty, "ThemeColor");
                // The binding is one-way, so the box shows IsActive but a tick never writes back
                // to it; the list update uses IsActive as the item holds it.
                checkEdit.SetBinding(CheckEdit.IsCheckedProperty, "IsActive", BindingMode.OneWay);

                var contentLayout = new StackLayout
                {
                    InputTransparent = false,
                    Spacing = 10,
                    Padding = new Thickness(10),
                    BackgroundColor = Colors.Transparent,
                    Margin = new Thickness(0, 0, 0, 5),
                    Orientation = StackOrientation.Horizontal
                };
                contentLayout.Children.Add(checkEdit);

                var tapGesture = new TapGestureRecognizer();
                tapGesture.Tapped += CheckEdit_CheckedChanged;
                // Binding to "." passes the whole row item as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");

                var tapLayout = new StackLayout
                {
                    BackgroundColor = Colors.Transparent
                };
                tapLayout.GestureRecognizers.Add(tapGesture);

                var grid = new Grid();
                grid.Children.Add(contentLayout);
                // Because it is added last, tapLayout sits above contentLayout in the Grid and
                // receives taps over the row.
                grid.Children.Add(tapLayout);
                return grid;
            });
        }

        private void CheckEdit_CheckedChanged(object? sender, EventArgs e)
        {
            if ((sender as Grid ?? (sender as StackLayout)?.Parent as Grid) is Grid grid)
            {
                // For a Grid row, the CheckEdit is the first CheckEdit inside the first
                // StackLayout child, which is contentLayout; the result is null if the row does
                // not have that shape.
                var check = grid.Children.OfType<StackLayout>().FirstOrDefault()?.Children.OfType<CheckEdit>().FirstOrDefault();
                initializeOrUpdateSelectedItems(check);
            }
            
            else if (sender is CheckEdit check)
                initializeOrUpdateSelectedItems(check);
        }

        private void initializeOrUpdateSelectedItems(CheckEdit? check)
        {
            // The check must be non-null, because both branches read its BindingContext. A search
            // context must be a VMProductsSearch; other IProductsTest types change nothing.
            if (this.BindingContext is IProductsTest classObject)
            {
                if (classObject is VMProductsSearch viewModelObject)
                {
                    var SingleDetail = check.BindingContext as ProductDetails;
                    // Only the first matching property type counts, and a null list skips its
                    // branch; for example, a ProductProperty2 item while SelectionList2 is null
                    // changes nothing.
                    if (SingleDetail is ProductProperty1 multipleSel1 && viewModelObject.SelectionList1 is not null)
                        addOrRemoveFromSelectedItems(multipleSel1, viewModelObject.SelectionList1);
                    else if (SingleDetail is ProductProperty2 multipleSel2 && viewModelObject.SelectionList2 is not null)
                        addOrRemoveFromSelectedItems(multipleSel2, viewModelObject.SelectionList2);
                    else if (SingleDetail is ProductProperty3 multipleSel3 && viewModelObject.SelectionList3 is not null)
                        addOrRemoveFromSelectedItems(multipleSel3, viewModelObject.SelectionList3);   
                }
            }
            else if (this.BindingContext is OrderInfo orderInfo)
            {
                // For orders, the row's context is itself an OrderInfo, and the type of its
                // CollectionName decides which of the order's lists is updated.
                var SingleDetail = check.BindingContext as OrderInfo;
                if (SingleDetail.CollectionName is ProductProperty1 multipleSel1 && orderInfo.SelectionList1 is not null)
                    addOrRemoveFromSelectedItems(multipleSel1, orderInfo.SelectionList1);
                else if (SingleDetail.CollectionName is ProductProperty2 multipleSel2 && orderInfo.SelectionList2 is not null)
                    addOrRemoveFromSelectedItems(multipleSel2, orderInfo.SelectionList2);
                else if (SingleDetail.CollectionName is ProductProperty3 multipleSel3 && orderInfo.SelectionList3 is not null)
                    addOrRemoveFromSelectedItems(multipleSel3, orderInfo.SelectionList3);
            }
        }

        private void addOrRemoveFromSelectedItems(ProductDetails? multipleSel, SelectionList multipleSelectionList)
        {
            if (multipleSel == null) 
                return;

            // The tap toggles IsActive; an active item is then added and an inactive one removed.
            // For example, an item that becomes active goes into the list, and the same item
            // becoming inactive later is taken out.
            multipleSel.IsActive = !multipleSel.IsActive;
            if (multipleSel.IsActive)
                multipleSelectionList.Add(multipleSel);
            else 
                multipleSelectionList.Remove(multipleSel);
        }
    }
}
