/*
 * Lists the quick-menu entries, each with a check box. When Save is tapped, the whole list, ticked
 * and unticked entries alike, is written as JSON, so the next opening shows the saved state rather
 * than the defaults.
 */
using System.Collections.ObjectModel;
using Mopups.Pages;
using Mopups.Services;
using ObdeVio.Data;
using ObdeVio.Models;
using ObdeVio.Services;

namespace ObdeVio.SheetsAndPopUps;

/// <summary>Edits the home page's quick menu (MainPage.EditQuickMenu): each entry is ticked in or out (IsAdded);
/// saving keeps the whole list in Preferences "mainMenuItemsLogged", which MainPage reads when the popup closes.</summary>
public class AddMenuItemsPopUp : PopupPage
{
	public AddMenuItemsPopUp()
	{
		var json = Preferences.Get("mainMenuItemsLogged", "");
		// An empty stored string means nothing has been saved yet, so the app's default entries
		// are copied into a new collection.
		var items = !string.IsNullOrEmpty(json)
			? JSonHandler.Instance.Deserialize<ObservableCollection<MoreMenuItem>>(json)
			: new ObservableCollection<MoreMenuItem>(AppConstants.MainMenuItemsLogged);

		var list = new CollectionView
		{
			ItemsSource = items,
			ItemTemplate = new DataTemplate(() =>
			{
				var check = new CheckBox();
				// The binding is two-way, so ticking writes IsAdded straight into the items that
				// Save serializes; closing the popup any other way leaves the stored list as it
				// was.
				check.SetBinding(CheckBox.IsCheckedProperty, nameof(MoreMenuItem.IsAdded), BindingMode.TwoWay);
				var title = new Label { VerticalOptions = LayoutOptions.Center };
				title.SetBinding(Label.TextProperty, nameof(MoreMenuItem.Title));
				return new HorizontalStackLayout { check, title };
			})
		};
		var save = new Button { Text = "Αποθήκευση" };
		save.Clicked += async (s, e) =>
		{
			Preferences.Set("mainMenuItemsLogged", JSonHandler.Instance.Serialize(items));
			await MopupService.Instance.PopAsync(true);
		};
		Content = new VerticalStackLayout
		{
			BackgroundColor = Colors.White,
			Padding = 20,
			VerticalOptions = LayoutOptions.Center,
			Children = { new Label { Text = "Επεξεργασία γρήγορου μενού", FontAttributes = FontAttributes.Bold }, list, save }
		};
	}
}
