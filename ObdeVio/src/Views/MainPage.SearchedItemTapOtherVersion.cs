/*
 * Handles a tap on a search result, which carries either an ItemViewModel or a bare item code
 * string, and opens an ItemViewBottomSheet for it as a modal page. Both branches clear the search
 * text, the searching flags and all five result collections of binHome, then queue the favourite
 * lookup and the navigation on the main thread. The shared navigated flag stops a second tap from
 * opening another sheet. It is set before the sheet is built and cleared in a finally once the
 * push completes or throws.
 */
using Android.Content;
using DevExpress.Maui.Controls;
using ObdeVio.Data;
using ObdeVio.Data.ServiceClasses;
using ObdeVio.Enums;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Models.GAdsServices;
using ObdeVio.Repository;
using ObdeVio.SheetsAndPopUps;
using ObdeVio.Templates;
using ObdeVio.ViewModels;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using PanCardView;
using Plugin.Maui.BottomSheet;
using Plugin.Maui.ZoomView;
using System.Numerics;
using System.Text.Json;
using AbsoluteLayout = Microsoft.Maui.Controls.AbsoluteLayout;
using Button = Microsoft.Maui.Controls.Button;
using Image = Microsoft.Maui.Controls.Image;

namespace ObdeVio.Views;
public partial class MainPage : ContentPage
{
    private async void ShowSearchedItem(object? sender, TappedEventArgs e)
    {
        try
        {
            if (e.Parameter is ItemViewModel)
            {
                SearchEntry.SearchText = "";

                // The repeated type test binds objItem. If navigated is already true, a sheet from
                // an earlier tap is still being opened, so this tap is ignored.
                if (e.Parameter is ItemViewModel objItem && !navigated)
                {
                    navigated = true;
                    var itemView = new ItemViewBottomSheet(objItem.Itemcode);
                    _item_Tapped = true;

                    SearchEntry.Unfocus();
                    binHome.IsSearching = false;
                    binHome.FoundResults = false;
                    binHome.ItemSearchResults.Clear();
                    binHome.YouMeanResults.Clear();
                    binHome.PopularResults.Clear();
                    binHome.CategoriesResults.Clear();
                    binHome.SearchResults.Clear();
                    searchAnimationRunning = false;
                    SearchEntry.Placeholder = "Αναζήτηση προϊόντων...";
                    // A duration of 0 stops the carousel from advancing on its own while the item
                    // sheet is open.
                    FirstCarouselView.SlideShowDuration = 0;

                    // The lookup and the push run in a queued main-thread callback, so this
                    // handler returns before the sheet appears.
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        // Έμμεση αποθήκευση στη βάση (μέρα value++ -> Sql Trigger)
                        // Συγχώνευση με προϊόν που απούσιαζε
                        try
                        {
                            if (itemView.SearchedProduct != null)
                            {
                                var freqVM = await DatabaseService.SearchItems(full: true, objItem.Itemcode);
                                // Single needs exactly one search result with the sheet product's
                                // Itemcode. That result's IsEppFavorite value is copied onto the
                                // product shown in the sheet.
                                itemView.SearchedProduct.IsEppFavorite = freqVM.Single(p => p.Itemcode == itemView.SearchedProduct.Itemcode).IsEppFavorite;
                            }
                            await Shell.Current.Navigation.PushModalAsync(itemView, true);
                        }
                        finally
                        {
                            // Cleared whether the push succeeds or throws, so later taps are
                            // accepted again.
                            navigated = false;
                        }
                    });
                }
            }
            else
            {
                // Any parameter that is not an ItemViewModel is read as an item code. A null or
                // empty value leaves the tap without effect.
                var vm = e.Parameter as string;

                if (!string.IsNullOrEmpty(vm) && !navigated)
                {
                    navigated = true;
                    var itemView = new ItemViewBottomSheet(vm);

                    SearchEntry.SearchText = "";
                    _item_Tapped = true;
                    SearchEntry.Unfocus();
                    binHome.IsSearching = false;
                    binHome.FoundResults = false;
                    binHome.ItemSearchResults.Clear();
                    binHome.YouMeanResults.Clear();
                    binHome.PopularResults.Clear();
                    binHome.CategoriesResults.Clear();
                    binHome.SearchResults.Clear();

                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        // Έμμεση αποθήκευση στη βάση (μέρα value++ -> Sql Trigger)
                        // Συγχώνευση με προϊόν που απούσιαζε
                        try
                        {
                            if (itemView.SearchedProduct != null)
                            {
                                var freqVM = await DatabaseService.SearchItems(full: true, vm);
                                itemView.SearchedProduct.IsEppFavorite = freqVM.Single(p => p.Itemcode == itemView.SearchedProduct.Itemcode).IsEppFavorite;
                            }
                            await Shell.Current.Navigation.PushModalAsync(itemView, true);
                        }
                        finally
                        {
                            navigated = false;
                        }
                    });
                }
            }
        }
        catch (Exception ex)
        {
            // Only failures raised before the main-thread callback is queued reach this block.
            // Resetting navigated keeps later taps working.
            AppConstants._firebaseCrashlyticsService.Log(ex);
            navigated = false;
        }
    }
}
