/*
 * Adds to the partial MainPage content page a private sealed nested class named abi, whose only
 * member here is a public parameterless constructor. Because abi is private and nested, only code
 * inside MainPage can name or create it. Because it is sealed, no class can derive from it. The
 * using directives include aliases that bind short names such as Entry, Button, Grid, Image and
 * Timer to one specific MAUI or System type, so those names stay unambiguous in this file.
 */
using BarcodeScanner;
using Html.Infastructure;
using Html.Infastructure.LibraryHelpers;
using LorvitixMauiApp.Views;
using ObdeVio.CustomViews;
using ObdeVio.Infrastructure;
using ObdeVio.Infrastructure.CanLogout;
using ObdeVio.Infrastructure.DialogHelper;
using ObdeVio.Infrastructure.GlobalStyles;
using ObdeVio.Infrastructure.Languages;
using ObdeVio.Infrastructure.SystemNotifications;
using ObdeVio.Infrastructure.SystemNotifications.Models;
using ObdeVio.Models;
using ObdeVio.Services.Api;
using ObdeVio.Services.Api.BaseLoyalty;
using ObdeVio.Services.Api.ComsServices;
using ObdeVio.Services.Api.FdApiStore;
using ObdeVio.Services.Api.FdApiStore.Models;
using ObdeVio.Services.Api.WeatherApi;
using ObdeVio.Services.ChangeDepartment;
using ObdeVio.Services.Dm;
using ObdeVio.Services.EdApi.Models;
using ObdeVio.Services.Favorite;
using ObdeVio.Services.FdApi;
using ObdeVio.Services.FdApi.Models;
using ObdeVio.Services.Notification;
using ObdeVio.Services.Stores;
using ObdeVio.Services.TabOrder;
using ObdeVio.Services.TabOrder.Models;
using ObdeVio.Services.User;
using ObdeVio.Services.User.Models;
using ObdeVio.Services.User.User.Models;
using ObdeVio.Services.WeatherApi;
using ObdeVio.Services.WeatherApi.Models;
using ObdeVio.Services.WundergroundApi.Models;
using ObdeVio.Tabs.Cart.Messages;
using ObdeVio.Tabs.Home.Model.BnsApiUrl;
using ObdeVio.Tabs.Home.Models;
using ObdeVio.Tabs.Home.Models.BannersModels;
using ObdeVio.Tabs.Home.Models.FavouriteModals;
using ObdeVio.Tabs.Home.Models.WeeklyPromotionModule;
using ObdeVio.Tabs.Home.Models.WidgetUrlModals;
using ObdeVio.Tabs.Home.Popups;
using ObdeVio.Tabs.Home.Popups.RedemDetailsCard;
using ObdeVio.Tabs.Home.Rewards;
using ObdeVio.Tabs.Home.Services;
using ObdeVio.Tabs.Home.Widgets;
using ObdeVio.Tabs.Home.Widgets.CarouselWidget;
using ObdeVio.Tabs.MoreMenu.Parser;
using ObdeVio.Tabs.My_Cards.Models;
using ObdeVio.Tabs.My_Cards.Popups;
using ObdeVio.Views.Promos;
using ObdeVio.Views.TermsAndConditions;
using Mopups.Services;
using Plugin.Maui.BottomSheet.Navigation;
using ScandBarcodeScanner;
using Tabs.Cart.BnSForm;
using TheWallet_NET.Tabs.Home.BusinessServices;
using Entry = Microsoft.Maui.Controls.Entry;
using LorvitixMauiApp;
using Mopups.Interfaces;
using Mopups.Pages;
using static ObdeVio.Services.NavigationService;
using static Microsoft.Maui.ApplicationModel.Permissions;
using Application = Microsoft.Maui.Controls.Application;
using Button = Microsoft.Maui.Controls.Button;
using ContentView = Microsoft.Maui.Controls.ContentView;
using FileResult = Microsoft.Maui.Storage.FileResult;
using Grid = Microsoft.Maui.Controls.Grid;
using Image = Microsoft.Maui.Controls.Image;
using Picker = Microsoft.Maui.Controls.Picker;
using View = Microsoft.Maui.Controls.View;
using TabbedPage = DevExpress.Maui.Controls.TabbedPage;
using Convert = System.Convert;
using Html.Awareness;
using Html.Models.Dalvomex;
using ObdeVio.Infrastructure.Constant;
using Tabs.Cart;
using ObdeVio.Infrastructure.FirabaseAnalytics.FirabaseEvents;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Controls;
using Microsoft.Maui.Platform;
using static Android.Icu.Text.Transliterator;
using FileInfoResult = ObdeVio.Tabs.My_Cards.Popups.FileInfoResult;
using System.Timers;
using Timer = System.Timers.Timer;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.Services.ChangeDepartment.mopups;
using ObdeVio.Services.StoreLocator.Models;
using DevExpress.Maui;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    private sealed partial class abi
    {
        /// <summary>
        /// The constructor takes no arguments and runs no statements, so a new abi instance holds
        /// only what its field initializers and defaults give it. Its public access reaches no
        /// further than MainPage, because the enclosing private class limits who can see it.
        /// </summary>
        public abi()
        {
        }
    }
}
