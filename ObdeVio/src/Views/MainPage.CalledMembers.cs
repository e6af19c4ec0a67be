// The members of MainPage that its other pieces (and MorePage) call but that none of them defines.
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Maui.Core.Extensions;
using Mopups.Events;
using Mopups.Services;
using ObdeVio.Data;
using ObdeVio.LorvitixViews;
using ObdeVio.Models;
using ObdeVio.Services;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
	/// <summary>The login sheet (Android) was closed: the same refresh as after the login popup.</summary>
	private void LoginsheetAndr_Dismissed(object sender, EventArgs e) => Loginsheet_Dismissed(sender, null);

	/// <summary>The login popup opened from the shopping-list menu entry was closed: refresh, then open the lists once logged in.</summary>
	private async void ShoppingPopped(object sender, PopupNavigationEventArgs e)
	{
		Loginsheet_Dismissed(sender, e);
		if (string.IsNullOrEmpty(AppConstants.token256) || string.IsNullOrEmpty(AppConstants.ElveLorToken))
			return;
		StopQueue();
		await Shell.Current.Navigation.PushAsync(new ShoppingListPage(""));
	}

	/// <summary>The basket badge: pieces of the items sold by the piece plus one per item sold by weight.</summary>
	void UpdateBadge()
	{
		var count = AppConstants.UserBasket.Where(x => !x.IfWeight).Sum(x => x.UserQty) + AppConstants.UserBasket.Count(x => x.IfWeight);
		badgeBsk.BadgeText = Math.Round(count).ToString(CultureInfo.InvariantCulture);
	}

	/// <summary>Types the search field's placeholder letter by letter while the search animation runs.</summary>
	void AnimateText()
	{
		const string text = "Αναζήτηση προϊόντων...";
		var shown = 0;
		Dispatcher.StartTimer(TimeSpan.FromMilliseconds(60), () =>
		{
			shown++;
			SearchEntry.Placeholder = searchAnimationRunning ? text[..shown] : text;
			return searchAnimationRunning && shown < text.Length;
		});
	}

	/// <summary>Log out (MorePage): forget the session and the basket, and show the home page as to a guest.</summary>
	public void LoggedOutEvent()
	{
		Preferences.Remove("logged_user");
		SecureStorage.Remove("BririLorForPoints");
		Preferences.Remove("userlocal_basket");
#if ANDROID
		MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
#endif
		AppConstants.LoggedIn = false;
		AppConstants.BririLorLoggedIn = false;
		AppConstants.token256 = "";
		AppConstants.ElveLorToken = "";
		AppConstants.UserBasket.Clear();

		binHome.FirstName = "";
		binHome.IfLogged = false;
		binHome.IfReservedTimeslot = false;
		binHome.MenuItems = AppConstants.MainMenuItems.Where(x => !x.IsLogin && x.IsAdded).ToObservableCollection();
		foreach (var item in binHome.MenuItems)
			if (item.TargetType == null)
				item.TargetType = CheckTargetType(item);
		foreach (var item in binHome.Items)
			item.IfLogged = false;
		SyncItemsWithBasket();
	}

	/// <summary>The quick menu's entries (titles as CheckTargetType names them), for guests (MainMenuItems: those without
	/// log-in) and for the logged-in (MainMenuItemsLogged), made once per start; the user's choice is kept in Preferences.</summary>
	static void MakeMainMenuItems()
	{
		if (AppConstants.MainMenuItems.Count > 0)
			return;
		static ObservableCollection<MoreMenuItem> Make() => new()
		{
			new MoreMenuItem { Title = "bririlor", Icon = "\uF2C2", IsAdded = true },
			new MoreMenuItem { Title = "προσφορές", Icon = "\uF646", IsAdded = true },
			new MoreMenuItem { Title = "αγαπημένα", Icon = "♥", IsAdded = true, IsLogin = true },
			new MoreMenuItem { Title = "quick basket", Icon = "\uF07A", IsAdded = true, IsLogin = true },
			new MoreMenuItem { Title = "ιστορικό", Icon = "\uF2EA", IsAdded = true, IsLogin = true },
			new MoreMenuItem { Title = "κουπόνια", Icon = "\uF02B", IsAdded = true },
			new MoreMenuItem { Title = "φυλλάδια", Icon = "\uF15C", IsAdded = true },
			new MoreMenuItem { Title = "λίστα", Icon = "\uF03A", IsAdded = true },
			new MoreMenuItem { Title = "συνταγές", Icon = "\uF86B", IsAdded = true },
			new MoreMenuItem { Title = "καταστήματα", Icon = "\uF3C5" },
			new MoreMenuItem { Title = "ωράριο", Icon = "\uF017" },
			new MoreMenuItem { Title = "τα νέα μας", Icon = "\uF1EA" },
			new MoreMenuItem { Title = "notifications", Icon = "\uF4B6" },
		};
		AppConstants.MainMenuItems = Make();
		AppConstants.MainMenuItemsLogged = Make();
	}

	/// <summary>Each time the home page comes on screen: the quick menu, the feed (reloaded once it is two hours old), the delivery entry and the basket.</summary>
	protected override void OnAppearing()
	{
		base.OnAppearing();
		OnRefreshMenuAndroid();
	}
}
