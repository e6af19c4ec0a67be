/*
 * Builds the row template for the filter option list: each row is a grid holding a checkbox and
 * count label, with a transparent tap layer stacked over them that passes the row's item to
 * CheckEdit_CheckedChanged.
 */
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace ObdeVio.SheetsAndPopUps;

public partial class NewFiltersPopUp : Plugin.Maui.BottomSheet.BottomSheet
{
	private DataTemplate CreateTeamsOptionTemplate()
	{
		// The factory runs once per created row, so every row gets its own controls and its own
		// Tapped subscription.
		return new DataTemplate(() =>
		{
			Grid grid = new Grid();

			StackLayout stackLayout = new StackLayout
			{
				InputTransparent = false,
				Spacing = 10.0,
				Padding = new Thickness(10.0, 5.0, 10.0, 8.0),
				BackgroundColor = Colors.Transparent,
				Margin = new Thickness(0.0, 0.0, 0.0, 5.0),
				Orientation = StackOrientation.Horizontal
			};

			CheckEdit checkEdit = new CheckEdit
			{
				LabelFontSize = 18.0,
				LabelColor = Colors.Black,
				CheckBoxIndent = 10.0,
				CheckBoxAlignment = TextAlignment.Start
			};
			checkEdit.SetBinding(CheckEdit.LabelProperty, "NameDescr");
			checkEdit.SetDynamicResource(CheckEdit.CheckBoxColorProperty, "ThemeColor");
			checkEdit.SetDynamicResource(CheckEdit.CheckedCheckBoxColorProperty, "ThemeColor");
			// TwoWay writes checkbox toggles back to the item's IsActive.
			checkEdit.SetBinding(CheckEdit.IsCheckedProperty, "IsActive", BindingMode.TwoWay);
			stackLayout.Children.Add(checkEdit);

			Label label = new Label
			{
				TextColor = Colors.Black,
				FontSize = 16.0
			};
			// A count of 12 shows as "(12)".
			label.SetBinding(Label.TextProperty, "AllTeamsCount", stringFormat: "({0})");
			stackLayout.Children.Add(label);

			grid.Children.Add(stackLayout);

			StackLayout stackLayout2 = new StackLayout
			{
				BackgroundColor = Colors.Transparent
			};
			TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += CheckEdit_CheckedChanged;
			// "." binds the row's whole item, which the handler receives as the tap parameter.
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
			stackLayout2.GestureRecognizers.Add(tapGestureRecognizer);

			// Added after the content in the same grid cell, so this layer draws on top and takes
			// taps across the row.
			grid.Children.Add(stackLayout2);
			return grid;
		});
	}
}
