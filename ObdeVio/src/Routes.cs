/*
 * Gives each navigable page a string route name and pairs that name with the page type to create
 * for it. Each constant is set by nameof to its own identifier, so a route string matches the
 * simple name of its page class: EshopBasketPage holds "EshopBasketPage" and maps to the
 * EshopBasketPage type. The private list and map are built once, when the static fields
 * initialize, from those constants. Other code reaches them only through read-only wrappers, so it
 * can list the routes or look up a type by name but cannot add or remove entries. Adding a page
 * means adding a constant, a list entry and a map entry.
 */
using System.Collections.ObjectModel;
using ObdeVio.ApplicationViews;
using ObdeVio.EshopViews;
using ObdeVio.LorvitixViews;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.Views;

namespace ObdeVio;

public static class Routes
{
	/// <summary>
	/// Each read returns a new ReadOnlyCollection that wraps the same list rather than copying it.
	/// Callers see the current contents but cannot change them through the wrapper.
	/// </summary>
	public static ReadOnlyCollection<string> AllRoutes => allRoutes.AsReadOnly();
	/// <summary>
	/// Resolves a route string to the page type to construct. Indexing with a name that is not in
	/// the map throws KeyNotFoundException, while TryGetValue returns false for it.
	/// </summary>
	public static ReadOnlyDictionary<string, Type> RouteTypeMap => routeTypeMap.AsReadOnly();

	/// <summary>
	/// This field sits above the constants it uses, and that works only because const values are
	/// compiled in. If the constants were static readonly fields, static initialization would run
	/// top to bottom and they would still be null here. The names appear in the same order as the
	/// entries of the map below.
	/// </summary>
	private static List<string> allRoutes = new ()
	{
		AppSettingsPage,SplashPage,CreateNewFromOldBririLorPage,EshopBasketPage,EshopCategoryListPage,EshopCheckoutPage,EshopConfirmPage,EshopDeliveryOptionsPage,EshopDetailOrderPage,EshopEditProfilePage,EshopMultiScanItemPage,EshopOrdersListPage,EshopRecipiesPage,ItemsListPage,OTPVerificationPage,RecipePreviewPage,RedeemCouponsPage,RedeemSuperMarketDealsPage,ReserveTimeslotPage,ContestsNewsPage,CreateNewBririLorPage,FreeWifiPage,FrequentAskedQuestionsPage,LiveBetterNewsPage,LorvitixARCouponsPage,LorvitixBreakPricesPage,LorvitixContactPage,LorvitixCouponsCategoriesPage,LorvitixCouponsPage,LorvitixFlyersPage,LorvitixNewsArticlePage,LorvitixNewsPage,LorvitixOffersPage,LorvitixStoreHoursPage,LorvitixStoresPage,LorvitixTransactionDetailsPage,LorvitixTransactionsListPage,LorvitixTvSpotOffersPage,ShoppingListDetailsPage,ShoppingListPage,VisaPage,LorvitixCouponsUserListPage,MainPage,BririLorPage,MorePage,NotificationsPage
	};

	/// <summary>
	/// The collection initializer calls Add for each pair, so a repeated route name throws while
	/// the type initializes, and every later use of Routes then fails with
	/// TypeInitializationException. In each pair the bare identifier is read as the string
	/// constant. Inside typeof the same identifier is looked up as a type, which skips this class's
	/// fields and finds the page class in the imported view namespaces.
	/// </summary>
	private static Dictionary<string, Type> routeTypeMap = new ()
	{
		{ AppSettingsPage, typeof(AppSettingsPage) },
		{ SplashPage, typeof(SplashPage) },
		{ CreateNewFromOldBririLorPage, typeof(CreateNewFromOldBririLorPage) },
		{ EshopBasketPage, typeof(EshopBasketPage) },
		{ EshopCategoryListPage, typeof(EshopCategoryListPage) },
		{ EshopCheckoutPage, typeof(EshopCheckoutPage) },
		{ EshopConfirmPage, typeof(EshopConfirmPage) },
		{ EshopDeliveryOptionsPage, typeof(EshopDeliveryOptionsPage) },
		{ EshopDetailOrderPage, typeof(EshopDetailOrderPage) },
		{ EshopEditProfilePage, typeof(EshopEditProfilePage) },
		{ EshopMultiScanItemPage, typeof(EshopMultiScanItemPage) },
		{ EshopOrdersListPage, typeof(EshopOrdersListPage) },
		{ EshopRecipiesPage, typeof(EshopRecipiesPage) },
		{ ItemsListPage, typeof(ItemsListPage) },
		{ OTPVerificationPage, typeof(OTPVerificationPage) },
		{ RecipePreviewPage, typeof(RecipePreviewPage) },
		{ RedeemCouponsPage, typeof(RedeemCouponsPage) },
		{ RedeemSuperMarketDealsPage, typeof(RedeemSuperMarketDealsPage) },
		{ ReserveTimeslotPage, typeof(ReserveTimeslotPage) },
		{ ContestsNewsPage, typeof(ContestsNewsPage) },
		{ CreateNewBririLorPage, typeof(CreateNewBririLorPage) },
		{ FreeWifiPage, typeof(FreeWifiPage) },
		{ FrequentAskedQuestionsPage, typeof(FrequentAskedQuestionsPage) },
		{ LiveBetterNewsPage, typeof(LiveBetterNewsPage) },
		{ LorvitixARCouponsPage, typeof(LorvitixARCouponsPage) },
		{ LorvitixBreakPricesPage, typeof(LorvitixBreakPricesPage) },
		{ LorvitixContactPage, typeof(LorvitixContactPage) },
		{ LorvitixCouponsCategoriesPage, typeof(LorvitixCouponsCategoriesPage) },
		{ LorvitixCouponsPage, typeof(LorvitixCouponsPage) },
		{ LorvitixFlyersPage, typeof(LorvitixFlyersPage) },
		{ LorvitixNewsArticlePage, typeof(LorvitixNewsArticlePage) },
		{ LorvitixNewsPage, typeof(LorvitixNewsPage) },
		{ LorvitixOffersPage, typeof(LorvitixOffersPage) },
		{ LorvitixStoreHoursPage, typeof(LorvitixStoreHoursPage) },
		{ LorvitixStoresPage, typeof(LorvitixStoresPage) },
		{ LorvitixTransactionDetailsPage, typeof(LorvitixTransactionDetailsPage) },
		{ LorvitixTransactionsListPage, typeof(LorvitixTransactionsListPage) },
		{ LorvitixTvSpotOffersPage, typeof(LorvitixTvSpotOffersPage) },
		{ ShoppingListDetailsPage, typeof(ShoppingListDetailsPage) },
		{ ShoppingListPage, typeof(ShoppingListPage) },
		{ VisaPage, typeof(VisaPage) },
		{ LorvitixCouponsUserListPage, typeof(LorvitixCouponsUserListPage) },
		{ MainPage, typeof(MainPage) },
		{ BririLorPage, typeof(BririLorPage) },
		{ MorePage, typeof(MorePage) },
		{ NotificationsPage, typeof(NotificationsPage) },
	};

	/// <summary>
	/// nameof gives the identifier itself, so renaming a constant also changes its route string.
	/// The route string then stops matching the page class name unless the class is renamed too.
	/// </summary>
	public const string AppSettingsPage = nameof(AppSettingsPage);
	public const string SplashPage = nameof(SplashPage);
	public const string CreateNewFromOldBririLorPage = nameof(CreateNewFromOldBririLorPage);
	public const string EshopBasketPage = nameof(EshopBasketPage);
	public const string EshopCategoryListPage = nameof(EshopCategoryListPage);
	public const string EshopCheckoutPage = nameof(EshopCheckoutPage);
	public const string EshopConfirmPage = nameof(EshopConfirmPage);
	public const string EshopDeliveryOptionsPage = nameof(EshopDeliveryOptionsPage);
	public const string EshopDetailOrderPage = nameof(EshopDetailOrderPage);
	public const string EshopEditProfilePage = nameof(EshopEditProfilePage);
	public const string EshopMultiScanItemPage = nameof(EshopMultiScanItemPage);
	public const string EshopOrdersListPage = nameof(EshopOrdersListPage);
	public const string EshopRecipiesPage = nameof(EshopRecipiesPage);
	public const string ItemsListPage = nameof(ItemsListPage);
	public const string OTPVerificationPage = nameof(OTPVerificationPage);
	public const string RecipePreviewPage = nameof(RecipePreviewPage);
	public const string RedeemCouponsPage = nameof(RedeemCouponsPage);
	public const string RedeemSuperMarketDealsPage = nameof(RedeemSuperMarketDealsPage);
	public const string ReserveTimeslotPage = nameof(ReserveTimeslotPage);
	public const string ContestsNewsPage = nameof(ContestsNewsPage);
	public const string CreateNewBririLorPage = nameof(CreateNewBririLorPage);
	public const string FreeWifiPage = nameof(FreeWifiPage);
	public const string FrequentAskedQuestionsPage = nameof(FrequentAskedQuestionsPage);
	public const string LiveBetterNewsPage = nameof(LiveBetterNewsPage);
	public const string LorvitixARCouponsPage = nameof(LorvitixARCouponsPage);
	public const string LorvitixBreakPricesPage = nameof(LorvitixBreakPricesPage);
	public const string LorvitixContactPage = nameof(LorvitixContactPage);
	public const string LorvitixCouponsCategoriesPage = nameof(LorvitixCouponsCategoriesPage);
	public const string LorvitixCouponsPage = nameof(LorvitixCouponsPage);
	public const string LorvitixFlyersPage = nameof(LorvitixFlyersPage);
	public const string LorvitixNewsArticlePage = nameof(LorvitixNewsArticlePage);
	public const string LorvitixNewsPage = nameof(LorvitixNewsPage);
	public const string LorvitixOffersPage = nameof(LorvitixOffersPage);
	public const string LorvitixStoreHoursPage = nameof(LorvitixStoreHoursPage);
	public const string LorvitixStoresPage = nameof(LorvitixStoresPage);
	public const string LorvitixTransactionDetailsPage = nameof(LorvitixTransactionDetailsPage);
	public const string LorvitixTransactionsListPage = nameof(LorvitixTransactionsListPage);
	public const string LorvitixTvSpotOffersPage = nameof(LorvitixTvSpotOffersPage);
	public const string ShoppingListDetailsPage = nameof(ShoppingListDetailsPage);
	public const string ShoppingListPage = nameof(ShoppingListPage);
	public const string VisaPage = nameof(VisaPage);
	public const string LorvitixCouponsUserListPage = nameof(LorvitixCouponsUserListPage);
	public const string MainPage = nameof(MainPage);
	public const string BririLorPage = nameof(BririLorPage);
	public const string MorePage = nameof(MorePage);
	public const string NotificationsPage = nameof(NotificationsPage);
}
