/*
 * A shared view-model that turns a push notification's target string into app navigation. Setting
 * OpenOtherForm runs CheckPushNotif2, which pushes a page or switches the shell tab depending on
 * that string. Bare section keywords open list pages. Strings in the form "section/id" open detail
 * pages, using the text after the first slash. Any other string falls back to the offers page.
 * CustomerCodePush, DeviceType and PushNotID only store their values and raise change
 * notifications.
 */
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.Views;
using ObdeVio.ViewModels;

namespace ObdeVio.Models
{
	public class ForPushNotification : BaseViewModel
	{
		string _CustomerCodePush;
		string _DeviceType;
		string _PushNotID;
		string _OpenOtherForm;
		public string OpenOtherForm
		{
			get => _OpenOtherForm;
			set
			{
				if (_OpenOtherForm != value)
				{
					_OpenOtherForm = value;
					OnPropertyChanged("OpenOtherForm");
				}
				// This call sits outside the equality check, so assigning the same target again
				// navigates again. The method is async void, so the setter returns before
				// navigation finishes.
				CheckPushNotif2();
			}
		}
		public string CustomerCodePush
		{
			get => _CustomerCodePush;
			set
			{
				if (_CustomerCodePush != value)
				{
					_CustomerCodePush = value;
					OnPropertyChanged("CustomerCodePush");
				}
			}
		}
		public string DeviceType
		{
			get => _DeviceType;
			set
			{
				if (_DeviceType != value)
				{
					_DeviceType = value;
					OnPropertyChanged("DeviceType");
				}
			}
		}
		public string PushNotID
		{
			get => _PushNotID;
			set
			{
				if (_PushNotID != value)
				{
					_PushNotID = value;
					OnPropertyChanged("PushNotID");
				}
			}
		}
		/// <summary>
		/// This is the single shared instance. The eshop/search branch reads its code from
		/// Model.OpenOtherForm, so that branch sees this instance's value only when the setter runs
		/// on Model.
		/// </summary>
		public static ForPushNotification Model { get; set; } = new ForPushNotification();
		private async void CheckPushNotif2()
		{
			try
			{
				// The global flag is set before any navigation, so it stays set even if navigation
				// fails.
				AppConstants._ifNotif = true;
				// A null target makes Contains throw, and the catch then shows the offers page.
				// Any string with a slash enters this branch. If no inner test matches, for
				// example "other/x", nothing is pushed.
				if (OpenOtherForm == "news" || OpenOtherForm == "contest" || OpenOtherForm == "health" || OpenOtherForm == "eshop" || OpenOtherForm == "chef" || OpenOtherForm == "promotions" || OpenOtherForm == "coupons" || OpenOtherForm.Contains("/"))
				{
					if (OpenOtherForm == "news")
					{	
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixNewsPage());		
					}
					if (OpenOtherForm == "contest")
					{
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.ContestsNewsPage());	
					}
					if (OpenOtherForm == "health")
					{
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LiveBetterNewsPage(""));	
					}
					if (OpenOtherForm == "chef")
					{
						await Shell.Current.Navigation.PushAsync(new EshopViews.EshopRecipiesPage(""));	
					}
					if (OpenOtherForm == "promotions")
					{
						((AppShell)Application.Current.MainPage).SwitchtoTab(3);
					}
					if (OpenOtherForm == "coupons")
					{
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixCouponsCategoriesPage());	
					}
					// These tests are separate ifs, not else-ifs, so each one that matches pushes
					// its own page. For example, "news/contest/5" matches both "news/" and
					// "contest/".
					if (OpenOtherForm.Contains("news/"))
					{
						// The text after the first slash becomes the page argument, so "news/42"
						// gives "42".
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixNewsArticlePage(OpenOtherForm.Substring(OpenOtherForm.IndexOf("/") + 1)));	
					}
					if (OpenOtherForm.Contains("contest/"))
					{
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixNewsArticlePage(OpenOtherForm.Substring(OpenOtherForm.IndexOf("/") + 1)));	
					}
					if (OpenOtherForm.Contains("health/"))
					{
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LiveBetterNewsPage(OpenOtherForm.Substring(OpenOtherForm.IndexOf("/") + 1)));	
					}
					if (OpenOtherForm.Contains("chef/"))
					{
						await Shell.Current.Navigation.PushAsync(new RecipePreviewPage(OpenOtherForm.Substring(OpenOtherForm.IndexOf("/") + 1)));	
					}
					if (OpenOtherForm.Contains("promotions/"))
					{
						((AppShell)Application.Current.MainPage).SwitchtoTab(3);
					}
					if (OpenOtherForm.Contains("coupons/"))
					{
						await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixCouponsCategoriesPage());
					}
					if(OpenOtherForm.Contains("eshop/orders"))
					{
						await Shell.Current.Navigation.PushAsync(new EshopViews.EshopOrdersListPage(false));
					}
					if(OpenOtherForm.Contains("eshop/search"))
					{
						// The code skips a fixed 13-character prefix, so "eshop/search/milk "
						// yields "milk" after Trim. A shorter string such as "eshop/search" makes
						// Substring throw, which leads to the offers page.
						int _startConstant = "eshop/search/".Length;
						var _itemsDataContract = new ItemsCouponsDataContract()
						{
							Token = AppConstants.token256,
							Itemcode = Model.OpenOtherForm.Substring(_startConstant).Trim(),
							IfWeight = "1",
							PassKey = AppConstants.PassKey,
							Zip = AppConstants.ZipCode,
							ItemDescr = "0"
						};
						await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(_itemsDataContract, true, _itemsDataContract.Itemcode, false, false));
					}
					if(OpenOtherForm.Contains("eshop/offers"))
					{
						var _itemsDataContractOffers = new ItemsCouponsDataContract()
						{
							Token = AppConstants.token256,
							Itemcode = "0",
							IfWeight = "1",
							PassKey = AppConstants.PassKey,
							Zip = AppConstants.ZipCode,
							ItemDescr = "2"
						};
						await Shell.Current.Navigation.PushAsync(new EshopViews.ItemsListPage(_itemsDataContractOffers,false,"",false,false));
					}
				}
				else
				{
					await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixOffersPage());
				}
				
			}
			catch(Exception _ex)
			{
				// After logging, navigation falls back to the offers page, so a failed target
				// still opens a page.
				AppConstants._firebaseCrashlyticsService.Log(_ex);
				await Shell.Current.Navigation.PushAsync(new LorvitixViews.LorvitixOffersPage());
			}
		}
	}
}
