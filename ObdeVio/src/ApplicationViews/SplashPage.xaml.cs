/*
 * Runs the app's startup behind a splash screen. When the page appears it plays the logo
 * animations and restores saved profiles from Preferences and SecureStorage. It then signs in
 * through the services reached via Data.LorvitixWebClient, merges the locally stored basket and
 * loads the carousel and promotion lists. Finally it replaces the window's root page with
 * Views.AppShell. Almost all state lives in static Data.AppConstants members (login flags,
 * Options, token256, ZipCode, UserBasket and the MainPage temp collections), so the private
 * helpers pass results by changing those members, and the order of awaits in OnAppearing decides
 * what each request sends.
 */
using CommunityToolkit.Maui.Core.Extensions;

using epj.RadialDial.Maui;

using ObdeVio.Services;

using Microsoft.Maui.Networking;
using System;

using System.Collections.Generic;

using System.Collections.ObjectModel;

using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
namespace ObdeVio.ApplicationViews;

public partial class SplashPage : ContentPage
 {
    /// <summary>
    /// Reads _initCompletionSource on each access rather than caching a task, so the task returned
    /// depends on whether it is read before or after OnAppearing swaps in a new source at the start
    /// of the login branch.
    /// </summary>
    public Task InitCompletion => _initCompletionSource.Task;
    /// <summary>
    /// Starts with a fresh source, is replaced before the login step in OnAppearing, gets
    /// TrySetResult(true) after login and greeting, and gets TrySetException from either catch
    /// there. The Try variants turn a second completion attempt into a no-op instead of an
    /// exception.
    /// </summary>
    public TaskCompletionSource<bool>? _initCompletionSource = new TaskCompletionSource<bool>();
    public SplashPage()
    {

        // Builds the XAML elements that OnAppearing animates and fills: Logo,
        // loadingAnimationStack, HourText, NameText and loadingAnimation.
        InitializeComponent();
    }
   
    /// <summary>
    /// Queues the whole startup through Dispatcher.Dispatch, so the async work, including
    /// animations and label changes, runs on the page's dispatcher, and OnAppearing returns as soon
    /// as the work is queued.
    /// </summary>
    protected override void OnAppearing()
    {
        base.OnAppearing();
        
        
        // This outer try only covers the call to Dispatch. The async lambda runs later, so its
        // exceptions never reach this catch; the inner try handles them instead.
        try
        {
            Dispatcher.Dispatch(async () =>
            {
              try
              {
                // The three animations run one after another. The logo fades in over 800 ms,
                // shrinks to 70 percent over 800 ms, and then the loading indicator fades in over
                // 250 ms, so about 1.85 seconds pass before any storage or network work begins.
                await Logo.FadeTo(1, 800, Easing.CubicInOut);
               
                await Logo.ScaleTo(0.7, 800, Easing.CubicOut);
                await loadingAnimationStack.FadeTo(1, 250, Easing.CubicIn);



                // With no connectivity only the running flag is cleared here. The later steps
                // still run, and their network calls fail inside their own try blocks, each
                // returning false.
                if (Data.AppConstants.CheckInternetConnectivity() == false)
                {
                    Data.AppConstants.TaskForLoginOrLogOutRunning = false;
                }

                // Profile restore, sign-in, greeting and basket merge happen only when LoggedIn is
                // false at this point. With LoggedIn already true, the code goes straight to
                // saving the basket and loading home-page data.
                if (Data.AppConstants.LoggedIn==false)
                {

                    // A new source is created for this run, so InitCompletion read from now on
                    // returns the task completed below.
                    _initCompletionSource = new TaskCompletionSource<bool>();
                    // The e-shop profile JSON is read from Preferences under logged_user. The
                    // empty default means nothing was saved, and deserialization is then skipped.
                    string json_user = Preferences.Get("logged_user", "");

                    // Marks the login phase as running. The flag is cleared again after
                    // notification registration, or in either catch of OnAppearing.
                    Data.AppConstants.TaskForLoginOrLogOutRunning = true;
                    
                    if (!string.IsNullOrEmpty(json_user))
                    {
                        try
                        {
                            // Malformed JSON throws here and is logged. LoggedIn is set to false
                            // and Options keeps its earlier value.
                            Data.AppConstants.EshopBririLor = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.EshopProfile>(json_user);
                            
                            Data.AppConstants.Options = Data.AppConstants.LoginOptions.LoggedInEshop;

                        }
                        catch(Exception ex)
                        {
                            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
                            Data.AppConstants.LoggedIn = false;

                        }
                       
                    }



                    // The second profile comes from SecureStorage under BririLorForPoints, the key
                    // LoginTaskForElveLor writes after a successful sign-in, so a profile saved on
                    // one launch is restored on the next.
                    var json_bririLor = await SecureStorage.GetAsync("BririLorForPoints");

                    if (!string.IsNullOrEmpty(json_bririLor))
                    {
                        try
                        {
                            Data.AppConstants.CurrentBririLor = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.BririLorProfile>(json_bririLor);
                            
                            // Options reflects both restores. An e-shop profile plus this profile
                            // gives LoggedIn, while this profile alone gives LoggedInLorvitix.
                            // LoginTaskForElveLor later sets LoggedIn whenever its call succeeds.
                            if(Data.AppConstants.Options == Data.AppConstants.LoginOptions.LoggedInEshop)
                            {
                                Data.AppConstants.Options = Data.AppConstants.LoginOptions.LoggedIn;


                            }
                            else
                            {
                                Data.AppConstants.Options = Data.AppConstants.LoginOptions.LoggedInLorvitix;
                            }
                        }
                        catch(Exception ex)
                        {
                            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);

                            Data.AppConstants.LoggedIn = false;
                           
                        }
                      
                    }

                    // Must run before LoginTask, because LoginTask sends
                    // CurrentBririLor.CustomerID and Pin, which this call re-pads and refreshes.
                    // Its bool result is discarded; success shows only through BririLorLoggedIn.
                    await LoginTaskForElveLor();
                        
                 

                    // Overwrites LoggedIn with LoginTask's result, including the true that GetCred
                    // sets inside it, so afterwards the flag equals exactly what LoginTask
                    // returned.
                    Data.AppConstants.LoggedIn = await LoginTask();

                    // Within this block CurrentBririLor is dereferenced directly. It is non-null
                    // here, because LoginTaskForElveLor reads its CustomerID outside any try, and
                    // a null profile would already have thrown to the inner catch.
                    if (Data.AppConstants.LoggedIn == true)
                    {
                       

                        if (!String.IsNullOrEmpty(Data.AppConstants.CurrentBririLor.FirstName))
                        {

                            // CheckIfMorning picks the greeting: the Greek morning greeting before
                            // 12:00 local time, the evening one from 12:00 on. Both branches show
                            // the same first name.
                            if (CheckIfMorning() == true)
                            {
                                HourText.Text = "Καλημέρα";
                                NameText.Text = Data.AppConstants.CurrentBririLor.FirstName;
                            }

                            else
                            {
                                HourText.Text = "Καλησπέρα";
                                NameText.Text = Data.AppConstants.CurrentBririLor.FirstName;
                            }

                        }


                        // The labels fade in only when a name was set above. Each takes 500 ms,
                        // and they run in sequence, so startup waits about another second.
                        if (!String.IsNullOrEmpty(Data.AppConstants.CurrentBririLor.FirstName))
                        {
                            await HourText.FadeTo(1, 500, Easing.CubicOut);
                            await NameText.FadeTo(1, 500, Easing.CubicOut);
                        }

                    }

                    // Signals InitCompletion once login and greeting are done. This happens before
                    // the profile resets, the zip check and the basket merge below, so a waiter
                    // can resume while those are still running.
                    _initCompletionSource.TrySetResult(true);



                    // Clears profiles that do not match the signed-in state. With neither flag
                    // set, both profiles become empty instances; with only BririLorLoggedIn set,
                    // only the e-shop profile is cleared, so CurrentBririLor.Zip is still
                    // available for the zip check below.
                    if(Data.AppConstants.LoggedIn==false && Data.AppConstants.BririLorLoggedIn==false)
                    {
                        Data.AppConstants.EshopBririLor = new Models.EshopProfile();
                        Data.AppConstants.CurrentBririLor = new Models.BririLorProfile();

                    }
                    else if (Data.AppConstants.LoggedIn == false && Data.AppConstants.BririLorLoggedIn == true)
                    {
                        Data.AppConstants.EshopBririLor = new Models.EshopProfile();

                    }




                    // For an e-shop-only session ZipCode is emptied. For a BririLorLoggedIn-only
                    // session it is set from the profile Zip only if CheckIfOkZip accepts it. When
                    // both or neither flags are set, ZipCode keeps its previous value, which the
                    // promo requests then send.
                    if (Data.AppConstants.LoggedIn == true && Data.AppConstants.BririLorLoggedIn == false)
                    {
                       
                        Data.AppConstants.ZipCode = "";


                    }
                    else if (Data.AppConstants.LoggedIn == false && Data.AppConstants.BririLorLoggedIn == true)
                    {

                     
                        await CheckPostalCode(Data.AppConstants.CurrentBririLor.Zip);

                    }

                    // The stored basket is merged only when UserBasket is empty here. A basket
                    // already filled by GetBasket during LoginTask skips the merge entirely.
                    if (Data.AppConstants.UserBasket.Count <= 0)
                    {

                        // A missing or empty userlocal_basket entry produces a new empty
                        // collection. This replaces the UserBasket instance rather than clearing
                        // the old one.
                        var json_userBasket = Preferences.Get("userlocal_basket", "");

                        if (string.IsNullOrEmpty(json_userBasket))
                        {
                            Data.AppConstants.UserBasket = new ObservableCollection<ViewModels.ItemViewModel>();
                        }
                        else
                        {

                            var userFavorites_temp = JSonHandler.Instance.Deserialize<ObservableCollection<ViewModels.ItemViewModel>>(json_userBasket);

                            // UserBasket starts empty here, so an Itemcode counts as existing only
                            // when the stored list holds it twice. For example, stored [A with qty
                            // 1, B, A with qty 3] ends as [A with qty 3, B]: the later entry takes
                            // the earlier one's position.
                            foreach (var item in userFavorites_temp)
                            {
                                var exists = Data.AppConstants.UserBasket.Any(x => x.Itemcode == item.Itemcode);
                                if (!exists)
                                {

                                    // For weighed items with cutting options, the four selection
                                    // flags are rebuilt from SelectedChop: all are reset, then the
                                    // one whose Greek label matches is set. A SelectedChop
                                    // matching none of the four labels, including null, leaves
                                    // every flag false.
                                    if (item.IfWeight == true)
                                    {
                                        if (item.IfWeightChop == true)
                                        {
                                            item.IfFetesSelected = false;
                                            item.IfPortionSelected = false;
                                            item.IfSliceSelected=false;
                                            item.IfGratedSelected = false;

                                            if (item.SelectedChop == "Φέτες")
                                            {
                                                item.IfFetesSelected = true;
                                            }
                                            else if (item.SelectedChop == "Μερίδα")
                                            {
                                                item.IfPortionSelected = true;
                                            }
                                            else if (item.SelectedChop == "Κομμάτι")
                                            {
                                                item.IfSliceSelected = true;
                                            }
                                            else if (item.SelectedChop == "Τριμμένο")
                                            {
                                                item.IfGratedSelected = true;
                                            }

                                        }

                                    }

                                    Data.AppConstants.UserBasket.Add(item);
                                }
                                else
                                {

                                        var product = Data.AppConstants.UserBasket
.Where(x => x.Itemcode == item.Itemcode)
.FirstOrDefault();

                                        if (product != null)
                                        {
                                            var index = Data.AppConstants.UserBasket.IndexOf(product);
                                            // Replacing at the same index keeps the item's
                                            // position. Reassigning product lets the flag rebuild
                                            // below act on the object that is now in the basket.
                                            Data.AppConstants.UserBasket[index] = item;
                                            product = item;

                                            if (product.IfWeight == true)
                                            {
                                                if (product.IfWeightChop == true)
                                                {
                                                    product.IfFetesSelected = false;
                                                    product.IfPortionSelected = false;
                                                    product.IfSliceSelected = false;
                                                    product.IfGratedSelected = false;

                                                    if (product.SelectedChop == "Φέτες")
                                                    {
                                                        product.IfFetesSelected = true;
                                                    }
                                                    else if (product.SelectedChop == "Μερίδα")
                                                    {
                                                        product.IfPortionSelected = true;
                                                    }
                                                    else if (product.SelectedChop == "Κομμάτι")
                                                    {
                                                        product.IfSliceSelected = true;
                                                    }
                                                    else if (product.SelectedChop == "Τριμμένο")
                                                    {
                                                        product.IfGratedSelected = true;
                                                    }
                                                }
                                            }

                                        }
                                   
                                    
                                    
                                }
                            }

                        }

                    }
                }


                // Runs for every session, whether or not the login branch ran. It writes
                // UserBasket back under userlocal_basket, so the next launch's merge starts from
                // the current basket.
                Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));

                // Notifications are registered after login has settled. The running flag is
                // cleared straight after, so anything watching TaskForLoginOrLogOutRunning sees
                // the login phase end before home-page data starts loading.
                Data.AppConstants.RegisterForNotifications();

                Data.AppConstants.TaskForLoginOrLogOutRunning = false;

                // Both carousel collections are cleared before reloading. GetCarouselItems assigns
                // a new instance on a non-empty reply; GetCarouselItemsSecond replaces the second
                // only on a successful reply. Otherwise the cleared collections stay.
                Data.AppConstants.MainPageCarouselItemsTempFirst.Clear();
                Data.AppConstants.MainPageCarouselItemsTempSecond.Clear();
                await GetCarouselItems();
                await GetCarouselItemsSecond();


                // Both promo loaders append to MainPageProductsTemp without clearing it, so it is
                // cleared here. Because the calls are awaited in sequence, first-part items always
                // come before second-part items.
                Data.AppConstants.MainPageProductsTemp.Clear();
                await GetPromoHomePageItemsFirstPart();
                await GetPromoHomePageItemsSecondPart();

                
                // The shell becomes the window root only after carousels and promotions are
                // loaded, so its first page finds the temp collections already filled.
                SetRootPage(new Views.AppShell());

                // The widget refresh is best effort. Any exception from it is discarded, so
                // startup still reaches the lines that stop the loading animation.
                try
                {
                    MainActivity.instance.TriggerWidgetUpdate(MainActivity.instance);
                }
                catch (Exception ex)
                {

                }

                // The loading animation is stopped and hidden after the root swap, so the splash
                // page's animation does not keep running once the page is no longer shown.
                loadingAnimation.IsAnimationEnabled = false;
                loadingAnimation.IsVisible = false;
              }
              catch (Exception ex)
              {
                  // On any failure in the dispatched work, the running flag is cleared, the
                  // exception is logged and the completion source is faulted. A failure before
                  // SetRootPage leaves the splash page as the window root.
                  Data.AppConstants.TaskForLoginOrLogOutRunning = false;
                  Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
                  _initCompletionSource!.TrySetException(ex);
              }
            });
        
            
            
        
        }
        catch(Exception ex)
        {

            Data.AppConstants.TaskForLoginOrLogOutRunning = false;
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);

            _initCompletionSource!.TrySetException(ex);

        }
    }

    /// <summary>
    /// Authenticates with token256 for an e-shop-only session, or with CustomerID and Pin for a
    /// BririLorLoggedIn-only session, and posts to GetCustomersTransactions. It returns at most the
    /// first two headers, numbered from 1. Both or neither flags, an empty reply or any exception
    /// return an empty list, never null.
    /// </summary>
    private async Task<List<DataContracts.GetTransactionsHeader>> LoadRecentTransactions()
    {
        

       


        try
            {
                
                var ItemData = new DataContracts.GetPointDataContract();


            if (Data.AppConstants.LoggedIn == true && Data.AppConstants.BririLorLoggedIn == false)
            {
                ItemData.Token = Data.AppConstants.token256;
            }
            else if (Data.AppConstants.LoggedIn == false && Data.AppConstants.BririLorLoggedIn == true)
            {
                ItemData.CustomerID = Data.AppConstants.CurrentBririLor.CustomerID;
                ItemData.Pin = Data.AppConstants.CurrentBririLor.Pin;
            }
            else
            {
                // With both or neither login flags set there is no single credential to send, so
                // no request is made.
                return new List<DataContracts.GetTransactionsHeader>();

            }


                var json = JSonHandler.Instance.Serialize(ItemData);
                // The JSON body goes to the Lorvitix controller, not the e-shop one used by most
                // other requests here.
                var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.LorvitixCtrl + "GetCustomersTransactions", json);
                var parsedResulta = JSonHandler.Instance.Deserialize<ObservableCollection<DataContracts.GetTransactionsHeader>>(result);

                if (parsedResulta != null && parsedResulta.Count > 0 )
                {

                    List<DataContracts.GetTransactionsHeader> filteredParsedresult = new();

                    var y = 0;
                    // Take(2) keeps the first two headers in the order the service sent them. For
                    // example, three headers yield items numbered #1 and #2, with
                    // AscendingNumberInt 1 and 2; the third is dropped.
                    foreach (var item in parsedResulta.Take(2))
                    {
                        y++;


                        item.AscendingNumberInt = y;
                        item.AscendingNumber = "#" + y;
                        DateTime saleDate;

                        // SaleYear is overwritten only when Saledate parses under the current
                        // culture. Otherwise it keeps the value it had after deserialization.
                        if (DateTime.TryParse(item.Saledate, out saleDate))
                        {
                            item.SaleYear = saleDate.Year.ToString();
                        }

                        filteredParsedresult.Add(item);
                    }
                    return filteredParsedresult;
                }
                else
                {
                    return new List<DataContracts.GetTransactionsHeader>();
                }
            }
            catch(Exception ex)
            {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return new List<DataContracts.GetTransactionsHeader>();

        }


    }

    /// <summary>
    /// Sets the page of the first open window. With no current application or no window it does
    /// nothing. Failures are wrapped in a new exception with a context message and logged, not
    /// rethrown, so OnAppearing continues.
    /// </summary>
    private static void SetRootPage(Page page)
    {

        try
        {
            var window = Application.Current?.Windows?.FirstOrDefault();

            if (window != null)
            {
                window.Page = page;
            }
        }
        catch (Exception ex)
        {
            Exception newEx = new Exception("line 300: SplashPage", ex);

            Data.AppConstants._firebaseCrashlyticsService!.Log(newEx);

        }
    }
    /// <summary>
    /// Compares the local hour against 12. For example, 11:59 gives true and 12:00 gives false. The
    /// catch returns false, which selects the evening greeting.
    /// </summary>
    public bool CheckIfMorning()
    {

        try
        {
            DateTime currentTime = DateTime.Now;

            //Check if it is morning (before 12pm)
            if (currentTime.Hour < 12)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {

            return false;
        }


    }

    /// <summary>
    /// Sends the zip in the Customerid field of the check contract, with null sent as an empty
    /// string, to CheckIfOkZip. Only a positive answer stores it in ZipCode. A negative answer or
    /// any exception returns false without logging and leaves ZipCode unchanged.
    /// </summary>
    private async Task<bool> CheckPostalCode(string ZipEntry)
    {

        try
        {
            var Item = new DataContracts.CustCheckDataContract
            {
                Customerid = ZipEntry ?? "",
                PassKey = Data.AppConstants.PassKey
            };

            var json = JSonHandler.Instance.Serialize(Item);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "CheckIfOkZip", json);
            var parsedResulta = JSonHandler.Instance.Deserialize<DataContracts.BooleanAnswerDataContract>(result);

            // A null reply throws on this property read, and the catch turns it into false.
            if (parsedResulta.IfOkFromService)
            {
                Data.AppConstants.ZipCode = ZipEntry;

                return true;
            }
            else
            {
                return false;
            }
        }
        catch(Exception ex)
        {
            return false;
        }




    }

    /// <summary>
    /// Sends token256 with the PassKey, so it only makes sense after GetCred has stored a token. On
    /// a positive GetCustomerSynch reply the converted profile replaces EshopBririLor; otherwise
    /// the existing profile is kept.
    /// </summary>
    private async Task<bool> GetCustomerInfoForEshop()
    {
        try
        {
            var ItemData = new DataContracts.UserForAuthenticationDataContract();


            ItemData.PassKey = Data.AppConstants.PassKey;
            ItemData.Token = Data.AppConstants.token256;


            var json = JSonHandler.Instance.Serialize(ItemData);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "GetCustomerSynch", json);
            var parsedResulta = JSonHandler.Instance.Deserialize<DataContractsEshop.EshopBririLorDataContract>(result);

            if (parsedResulta.IfOkFromService)
            {
                Data.AppConstants.EshopBririLor = DataConverters.DataTypeConverter.EshopProfileConverter(parsedResulta);

                return true;
            }
            else
            {
                return false;
            }
        }
        catch(Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }
      

    }

    /// <summary>
    /// Signs in with the stored CustomerID and Pin through GetCustomerDataWithPin and rebuilds
    /// CurrentBririLor from the reply. Pin, points, voucher, enable and DravolioUpdated fields are
    /// copied from the previous profile rather than from the reply. On success it sets Options,
    /// BririLorLoggedIn and ElveLorToken and saves the profile for the next launch.
    /// </summary>
    public async Task<bool> LoginTaskForElveLor()
    {

        var req = new DataContracts.UserForAuthenticationDataContract();

        // Left-pads the id to 11 characters. For CustomerID 12345, the 16-character string of
        // eleven zeros plus 12345 is cut from index 5 for 11 characters, giving 00000012345. Ids
        // longer than 11 keep their last 11 characters. These lines are outside the try, so a null
        // profile or CustomerID throws to the caller.
        req.CustomerID = ("00000000000" + Data.AppConstants.CurrentBririLor.CustomerID).Substring(Data.AppConstants.CurrentBririLor.CustomerID.Length, 11);
        req.Pin = Data.AppConstants.CurrentBririLor.Pin; ;
        // The PassKey field of this request carries AppInfo.VersionString, while the other
        // requests here send AppConstants.PassKey.
        req.PassKey = AppInfo.VersionString;




        try
        {
            var json = JSonHandler.Instance.Serialize(req);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.LorvitixCtrl + "GetCustomerDataWithPin", json);
            var parsedResulta = JSonHandler.Instance.Deserialize<DataContractsLorvitix.BririLorCustomersDataContract>(result);




            // A reply that deserializes to null throws on this check and is caught, returning
            // false.
            if (parsedResulta.IfOkFromService)
            {
                // The reply's four single-character flags become booleans: only the exact string 1
                // gives true; anything else, including null, gives false. CustomerID is padded
                // again, which leaves an already 11-character id unchanged.
                Data.AppConstants.CurrentBririLor = new Models.BririLorProfile
                {
                    FirstName = parsedResulta.FirstName,
                    LastName = parsedResulta.LastName,

                    CustomerID = ("00000000000" + req.CustomerID).Substring(req.CustomerID.Length, 11),
                    Address = parsedResulta.Address,
                    AddressNo = parsedResulta.AddressNo,
                    Mobile = parsedResulta.MobilePhone,
                    Phone = parsedResulta.Telephone,
                    Area = parsedResulta.Area,
                    City = parsedResulta.City,
                    Zip = parsedResulta.Zip,
                    Email = parsedResulta.EMail,
                    Pin = Data.AppConstants.CurrentBririLor.Pin,
                    CurrentPoints = Data.AppConstants.CurrentBririLor.CurrentPoints,
                    NeededPoints = Data.AppConstants.CurrentBririLor.NeededPoints,
                    EVoucher = Data.AppConstants.CurrentBririLor.EVoucher,
                    IsCustomerEnable = Data.AppConstants.CurrentBririLor.IsCustomerEnable,
                    DravolioUpdated = Data.AppConstants.CurrentBririLor.DravolioUpdated,
                    IfOffers = parsedResulta.Ch1Sex=="1"?true:false,
                    IfSpecialOffers = parsedResulta.Ch2Sex == "1" ? true : false,
                    IfMarketSearch = parsedResulta.Ch3Sex == "1" ? true : false,
                    IfCustomerSales = parsedResulta.Ch4Sex == "1" ? true : false,
                };

                Data.AppConstants.Options = Data.AppConstants.LoginOptions.LoggedIn;

                Data.AppConstants.BririLorLoggedIn = true;




                // ElveLorToken is the AppConstants.Sha256 result over the padded CustomerID, an
                // underscore and the Pin, so it always uses the 11-character form set just above.
                Data.AppConstants.ElveLorToken = Data.AppConstants.Sha256(Data.AppConstants.CurrentBririLor.CustomerID + "_" + Data.AppConstants.CurrentBririLor.Pin);

                // Saving the refreshed profile under BririLorForPoints is what OnAppearing
                // restores on the next launch. The has_bririlor_widget preference is set alongside
                // it.
                await SecureStorage.SetAsync("BririLorForPoints", JSonHandler.Instance.Serialize(Data.AppConstants.CurrentBririLor));
                Preferences.Set("has_bririlor_widget", true);
                return true;

            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }
    }
    /// <summary>
    /// Signs in to the e-shop, sending CurrentBririLor.CustomerID as Email and Pin as Password. A
    /// successful Login reply's token is exchanged through GetCred for token256, then the e-shop
    /// profile and basket are fetched. Returns false without a CustomerID, on failed authentication
    /// or GetCred, or on any exception. The results of GetCustomerInfoForEshop and GetBasket do not
    /// change the return value.
    /// </summary>
    private async Task<bool> LoginTask()
    {

        var loginRequest = new DataContracts.UserForAuthenticationDataContract();


        try
        {

            if (Data.AppConstants.CurrentBririLor != null && !string.IsNullOrEmpty(Data.AppConstants.CurrentBririLor.CustomerID))
            {
                loginRequest.Email = Data.AppConstants.CurrentBririLor.CustomerID;
                loginRequest.Password = Data.AppConstants.CurrentBririLor.Pin;

            }
            else
            {

                return false;
            }



            var json = JSonHandler.Instance.Serialize(loginRequest);

            // A null reply makes the IsAuthSuccessful read throw, which lands in the catch and
            // returns false.
            var response = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "Login", json);



            var authResult = JSonHandler.Instance.Deserialize<DataContracts.AuthLoginResponseDataContract>(response);



            if (authResult.IsAuthSuccessful)
            {

                // GetCred stores token256 and sets LoggedIn, and both calls below depend on that
                // token, so the order matters.
                if (await GetCred(authResult.Token))
                {
                    await GetCustomerInfoForEshop();
                    await GetBasket(true);


                    // After a full e-shop sign-in LoggedIn is true and BririLorLoggedIn false, so
                    // OnAppearing then takes the e-shop-only branches, such as emptying ZipCode.
                    if (Data.AppConstants.BririLorLoggedIn)
                    {
                        Data.AppConstants.BririLorLoggedIn = false;
                        Data.AppConstants.LoggedIn = true;
                    }



                 

                    return true;

                }
                else
                {
                    return false;
                }


            }
            else
            {
                return false;
            }


        }
        catch (Exception ex)
        {

            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);

            return false;
        }
    }

    /// <summary>
    /// Downloads the server basket from GetAllEshopItemsBasket and rebuilds UserBasket from it. The
    /// first element's IfOkFromService picks the path. When the failure reply says the basket is
    /// empty or inactive, a non-empty local basket is uploaded instead. IfCallBasket decides
    /// whether the rebuilt basket is pushed back through InsertBasketFromCategories; that method
    /// calls GetBasket(false), so the pair calls each other at most once.
    /// </summary>
    private async Task<bool> GetBasket(bool IfCallBasket = true)
    {

        try
        {


            var ItemData = new DataContracts.OrdersCouponsDataContract();

            ItemData.PassKey = Data.AppConstants.PassKey;
            ItemData.Token = Data.AppConstants.token256;
            var json = JSonHandler.Instance.Serialize(ItemData);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "GetAllEshopItemsBasket", json);
            var parsedResulta = JSonHandler.Instance.Deserialize<ObservableCollection<DataContracts.PromoDataContract>>(result);

            // An empty list goes to the else branch and returns true without touching UserBasket.
            // A null reply throws on Count and is caught, returning false.
            if (parsedResulta.Count > 0 && parsedResulta[0].IfOkFromService)
            {


                if (parsedResulta[0].IfOkFromService)
                {

                    // The local basket is cleared before the rebuild, so on this path entries
                    // present only locally are dropped.
                    Data.AppConstants.UserBasket.Clear();
                    foreach (var item in parsedResulta)
                    {

                        // An Id of 0 marks a line to drop. The entry with the same Itemcode
                        // already added in this loop is removed; if there is none, Remove gets
                        // null and nothing changes.
                        if (item.Id != 0)
                        {
                            // Nullable reply fields get defaults here. Price is UserQty times
                            // PosPrice: for example, 3 times 1.20 gives 3.60, and either value
                            // null gives 0. IfDiscount is false when Discount contains the Greek
                            // word for only in either case. IfWeightChop is true when any of the
                            // four cutting options is true, and SaleDate is stamped with the
                            // current local time.
                            var data = new ViewModels.ItemViewModel()
                            {
                                Id = item.Id,
                                DetailDescription = item.DetailDescription,
                                Discount = item.Discount,
                                AmountWithCoupon = item.AmountWithCoupon,
                                ItemDescr = item.ItemDescr,
                                ItemDescrLink = item.ItemDescrLink,
                                MetaDescription = item.Meta_Description,
                                IfFavorite = item.ifFavorite ?? true,
                                ExtraInfo = item.ExtraInfo,
                                IfHasQty = item.IfHasQty,
                                IFPackage = item.IFPackage,
                                IfShowItemQty = item.ifShowItemQty,

                                IfWeight = item.IfWeight ?? true,
                                isEnergy = item.isEnergy,
                                UserQty = item.UserQty ?? 0,
                                Price = (item.UserQty * item.PosPrice) ?? 0,
                                SelectedChop = item.SelectedChop,
                                ifGrated = item.ifGrated ?? false,
                                IfSlice = item.ifSlice ?? false,
                                IfFetes = item.ifFetes ?? false,
                                IfPortion = item.ifPortion ?? false,
                                IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true,
                                IsBio = item.isBio,
                                isGlutenFree = item.isGlutenFree,
                                isHouseHold = item.isHouseHold,
                                isVegan = item.isVegan,
                                IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                                IsElveLor = item.IsElveLor ?? false,
                                Itemcode = item.Itemcode,
                                ItemQty = item.ItemQty ?? 0,
                                ItemVolume = item.ItemVolume,
                                LateOrder = item.LateOrder,
                                OrderQty = item.OrderQty ?? 0,
                                MaxQty = item.MaxQty ?? 0,
                                PosPrice = item.PosPrice ?? 0,
                                PageTitle = item.Page_Title,
                                Point = item.Point,
                                StartPrice = item.StartPrice ?? 0,
                                StartPrItemVolume = item.StartPrItemVolume,
                                UserAmount = item.UserAmount ?? 0,
                                IfDiscount = !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ"),
                                IfLogged = Data.AppConstants.LoggedIn == true && Data.AppConstants.BririLorLoggedIn == false,
                                OfferCategoryDescr = item.OfferCategoryDescr,
                                OfferID = item.OfferID,
                                OfferDescr = item.OfferDescr,
                                BrandNameDesciption = item.BrandNameDesciption,
                                BrandNameLink = item.BrandNameLink,
                                CouponCondition = item.CouponCondition,
                                CouponCountPerCustomer = item.CouponCountPerCustomer,
                                CouponTeam = item.CouponTeam,
                                CouponDescr = item.CouponDescr,
                                CouponDiscount = item.CouponDiscount,
                                CouponID = item.CouponID,
                                CouponDiscountKategory = item.CouponDiscountKategory,
                                CouponToDate = item.CouponToDate,
                                PhotoData = item.PhotoData,
                                SaleDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                                PhotoLink = item.PhotoLink,
                                PhotoLink2 = item.PhotoLink2,
                                PhotoLink3 = item.PhotoLink3,
                                PhotoLink4 = item.PhotoLink4,
                                PhotoLink5 = item.PhotoLink5,
                                PhotoLink6 = item.PhotoLink6,
                            };
                            // The same selection rebuild as in OnAppearing: all four flags reset,
                            // then the one matching SelectedChop is set.
                            if (data.IfWeightChop==true)
                            {
                                data.IfFetesSelected = false;
                                data.IfPortionSelected = false;
                                data.IfSliceSelected = false;
                                data.IfGratedSelected = false;

                                if (data.SelectedChop == "Φέτες")
                                {
                                    data.IfFetesSelected = true;
                                }
                                else if (data.SelectedChop == "Μερίδα")
                                {
                                    data.IfPortionSelected = true;
                                }
                                else if (data.SelectedChop == "Κομμάτι")
                                {
                                    data.IfSliceSelected = true;
                                }
                                else if (data.SelectedChop == "Τριμμένο")
                                {
                                    data.IfGratedSelected = true;
                                }

                            }
                            Data.AppConstants.UserBasket.Add(data);
                        }
                        else
                        {
                            Data.AppConstants.UserBasket.Remove(Data.AppConstants.UserBasket.Where(x => x.Itemcode == item.Itemcode).FirstOrDefault());
                        }
                    }

                    // For an e-shop-only session, lines flagged IfDeleted are deleted on the
                    // server one by one and then locally. The loop iterates a separate collection,
                    // so removing from UserBasket does not break its enumeration.
                    if (Data.AppConstants.LoggedIn == true && Data.AppConstants.BririLorLoggedIn==false)
                    {
                        if (Data.AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection().Count > 0)
                        {
                            foreach (var item in Data.AppConstants.UserBasket.Where(x => x.IfDeleted == true).ToObservableCollection())
                            {
                                // The local line is removed whatever DeleteFromBasket returns, so
                                // a failed server delete still drops it locally.
                                await DeleteFromBasket(item);
                                Data.AppConstants.UserBasket.Remove(item);
                            }


                        }

                    }


                    // Only the outer call pushes the rebuilt basket back. The nested call from
                    // InsertBasketFromCategories passes false.
                    if (IfCallBasket == true)
                    {
                        await InsertBasketFromCategories();
                    }


                    return true;


                }
                else
                {
                    return false;
                }
            }
            else
            {

                // The two matched Greek messages report that the server has no basket items or no
                // active basket. In both cases a non-empty local basket is uploaded, otherwise it
                // is cleared, and the result is saved to userlocal_basket. Any other failure
                // message returns true with no change.
                if (parsedResulta.Count > 0 && !parsedResulta[0].IfOkFromService)
                {
                    if (parsedResulta[0].ServiceResponse.Contains("Δεν υπάρχει καθόλου είδη στο καλάθι"))
                    {
                        if (Data.AppConstants.UserBasket.Count > 0)
                        {
                            await InsertBasketFromCategories();
                        }
                        else
                        {
                            Data.AppConstants.UserBasket.Clear();
                        }
                        Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));
                        return true;
                    }
                    else if (parsedResulta[0].ServiceResponse.Contains("Δεν υπάρχει ενεργό καλάθι"))
                    {

                        if (Data.AppConstants.UserBasket.Count > 0)
                        {
                            await InsertBasketFromCategories();
                        }
                        else
                        {
                            Data.AppConstants.UserBasket.Clear();
                        }
                        Preferences.Set("userlocal_basket", JSonHandler.Instance.Serialize(Data.AppConstants.UserBasket));
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
        }
        catch(Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }

    }
    /// <summary>
    /// Sends every UserBasket line in one list to InsertBasketFromCategories, mapping Price to
    /// PosPrice, UserQty to Qty and Id to PromoId. If the status text is OK or Created, it re-reads
    /// the basket with GetBasket(false) so the local list matches the server. Other statuses still
    /// return true; only an exception returns false.
    /// </summary>
    private async Task<bool> InsertBasketFromCategories()
    {
        try
        {
            var ListOfActions = new ObservableCollection<DataContracts.OrdersDataContract>();


            foreach (var item in Data.AppConstants.UserBasket)
            {
                ListOfActions.Add(new DataContracts.OrdersDataContract
                {
                    Itemcode = item.Itemcode,
                    OfferId = item.OfferID,
                    PassKey = Data.AppConstants.PassKey,
                    PosPrice = item.Price,
                    PromoId = item.Id,
                    Qty = item.UserQty,
                    Token = Data.AppConstants.token256,
                    SaleDate = item.SaleDate,
                    SelectedChop = item.SelectedChop,
                });
            }

            string Items = JSonHandler.Instance.Serialize(ListOfActions);
            var resultResponse = await Data.LorvitixWebClient.Client.ExecPostCallJsonWithResponseStatus(Data.AppConstants.EshopCtrl + "InsertBasketFromCategories", Items);
       
       
            // The status is compared as exact text, so any other spelling or status skips the
            // re-read.
            if (resultResponse == "OK" || resultResponse == "Created")
            {
                await GetBasket(false);
            }

            return true;
        }
        catch(Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// Asks the server to delete one basket line by sending Qty and PosPrice as 0, and reads the
    /// reply body as a bare JSON boolean. On true it logs a remove_from_basket event with the
    /// line's current quantity to Firebase analytics, plus a remove-from-cart event with quantity
    /// zero to the Facebook logger.
    /// </summary>
    private async Task<bool> DeleteFromBasket(ViewModels.ItemViewModel item)
    {
        try
        {
            var request = new DataContracts.OrdersDataContract
            {
                Itemcode = item.Itemcode,
                OfferId = item.OfferID,
                PassKey = Data.AppConstants.PassKey,
                PromoId = item.Id,
                Token = Data.AppConstants.token256,
                Qty = 0,
                PosPrice = 0
            };

            var json = JSonHandler.Instance.Serialize(request);
            var responseContent = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "DeleteEshopItemToBasket", json);
            // A reply that is not a JSON boolean throws here and is caught, returning false
            // without any analytics events.
            var isSuccess = JSonHandler.Instance.Deserialize<bool>(responseContent);

            if (isSuccess)
            {
                var eventProperties = new Dictionary<string, string> {
        { "Itemcode", item.Itemcode },
        { "Quantity", item.UserQty.ToString() }
    };
                Data.AppConstants._firebaseAnalytics!.Log("remove_from_basket", eventProperties);
                Data.AppConstants.FaceBookAnalytics!.LogEventAsync(new Models.FacebookAppEvent[]
                    {
                        Models.FacebookAppEventFactory.CreateRemoveFromCartEvent(new List<Models.FacebookContentItem>
                        {
                            new Models.FacebookContentItem
                            {
                                id = item.Itemcode,
                                quantity = decimal.Zero
                            }
                        })
                    });

                return true;
            }

            return false;
        }
        catch (Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }
    }

    /// <summary>
    /// Passes the Login token to GetCred through a GET call and stores the returned
    /// CreateTokenCheck as token256, which every later e-shop request sends. LoggedIn is set only
    /// together with a non-empty value. A null result or an empty value returns false and leaves
    /// both unchanged.
    /// </summary>
    private async Task<bool> GetCred(string token = "")
    {
        try
        {
            var response = await Data.LorvitixWebClient.Client.ExecGetCallJson(Data.AppConstants.EshopCtrl + "GetCred", token);

            var result = JSonHandler.Instance.Deserialize<DataContracts.GetCredDataContract>(response);
            if (result != null && !string.IsNullOrEmpty(result.CreateTokenCheck))
            {
                Data.AppConstants.token256 = result.CreateTokenCheck;
                Data.AppConstants.LoggedIn = true;



                return true;
            }
            else
            {
                return false;
            }
        }
        catch(Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }

    }

    /// <summary>
    /// Fetches the first group of home-page promotions, using a default filter built from the
    /// current ZipCode and token256 when no model is given. Each entry is converted to an
    /// ItemViewModel and appended to MainPageProductsTemp. Returns false on an empty reply or an
    /// exception, and true once items were added.
    /// </summary>
    private async Task<bool> GetPromoHomePageItemsFirstPart(DataContracts.ItemsDataContract model = null)
    {
        try
        {

            if (model == null)
            {
                // The default filter sends IfWeight false and 0 for both ItemDescr and Itemcode.
                // ZipCode is read at call time, so it depends on the zip step that runs earlier in
                // OnAppearing.
                model = new DataContracts.ItemsDataContract()
                {
                    IfWeight = false,
                    ItemDescr = "0",
                    Itemcode = "0",
                    PassKey = Data.AppConstants.PassKey,
                    Zip = Data.AppConstants.ZipCode,
                    Token = Data.AppConstants.token256
                };
            }


            string json = JSonHandler.Instance.Serialize(model);

            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "GetPromoHomePageItemsFirstPart", json);
            var parsedResulta = JSonHandler.Instance.Deserialize<ObservableCollection<DataContracts.PromoDataContract>>(result);

            if (parsedResulta.Count > 0 && parsedResulta != null)
            {

                foreach (var item in parsedResulta)
                {


                    // Discount picks one of two displays. Without the Greek word for only, a text
                    // of up to 7 characters sets IfDiscount and a longer one sets LongDiscount:
                    // for example, -20% (4 characters) sets IfDiscount, while a 10-character text
                    // sets LongDiscount. A text containing the word sets neither. HasDiscount is
                    // true whenever StartPrice and PosPrice differ; two nulls count as equal.
                    var data = new ViewModels.ItemViewModel()
                    {
                        Id = item.Id,
                        isEnergy = item.isEnergy,
                        DetailDescription = item.DetailDescription,
                        Discount = item.Discount,
                        AmountWithCoupon = item.AmountWithCoupon,
                        ItemDescr = item.ItemDescr,
                        ItemDescrLink = item.ItemDescrLink,
                        MetaDescription = item.Meta_Description,
                        IfFavorite = item.ifFavorite ?? false,
                        ExtraInfo = item.ExtraInfo,
                        IfHasQty = item.IfHasQty,
                        IFPackage = item.IFPackage,
                        IfShowItemQty = item.ifShowItemQty,
                        IfWeight = item.IfWeight ?? true,
                        SelectedChop = item.SelectedChop,
                        ifGrated = item.ifGrated ?? false,
                        IfSlice = item.ifSlice ?? false,
                        IfFetes = item.ifFetes ?? false,
                        IfPortion = item.ifPortion ?? false,
                        IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true ? true : false,
                        IsBio = item.isBio,
                        isGlutenFree = item.isGlutenFree,
                        isHouseHold = item.isHouseHold,
                        isVegan = item.isVegan,
                        IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                        IsElveLor = item.IsElveLor ?? false,
                        Itemcode = item.Itemcode,
                        ItemQty = item.ItemQty ?? 0,
                        ItemVolume = item.ItemVolume,
                        LateOrder = item.LateOrder,
                        OrderQty = item.OrderQty ?? 0,
                        MaxQty = item.MaxQty ?? 0,
                        PosPrice = item.PosPrice ?? 0,
                        PageTitle = item.Page_Title,
                        Point = item.Point,
                        StartPrice = item.StartPrice ?? 0,
                        StartPrItemVolume = item.StartPrItemVolume,
                        UserAmount = item.UserAmount ?? 0,
                        UserQty = item.UserQty ?? 0,
                        LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") ? true : false,
                        IfDiscount = !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") && item.Discount.Length <= 7 ? true : false,
                        HasDiscount = (item.StartPrice == item.PosPrice) ? false : true,
                        IfLogged = Data.AppConstants.LoggedIn == true && Data.AppConstants.BririLorLoggedIn == false,
                        OfferCategoryDescr = item.OfferCategoryDescr,
                        OfferID = item.OfferID,
                        OfferDescr = item.OfferDescr,
                        BrandNameDesciption = item.BrandNameDesciption,
                        BrandNameLink = item.BrandNameLink,
                        CouponCondition = item.CouponCondition,
                        CouponCountPerCustomer = item.CouponCountPerCustomer,
                        CouponTeam = item.CouponTeam,
                        CouponDescr = item.CouponDescr,
                        CouponDiscount = item.CouponDiscount,
                        CouponID = item.CouponID,
                        CouponDiscountKategory = item.CouponDiscountKategory,
                        CouponToDate = item.CouponToDate,
                        PhotoData = item.PhotoData,
                    };

                    if (data.IfWeightChop == true)
                    {
                        data.IfFetesSelected = false;
                        data.IfPortionSelected = false;
                        data.IfSliceSelected = false;
                        data.IfGratedSelected = false;

                        if (data.SelectedChop == "Φέτες")
                        {
                            data.IfFetesSelected = true;
                        }
                        else if (data.SelectedChop == "Μερίδα")
                        {
                            data.IfPortionSelected = true;
                        }
                        else if (data.SelectedChop == "Κομμάτι")
                        {
                            data.IfSliceSelected = true;
                        }
                        else if (data.SelectedChop == "Τριμμένο")
                        {
                            data.IfGratedSelected = true;
                        }
                    }

                    // The list is appended to, never cleared, so OnAppearing's Clear before the
                    // two promo calls keeps earlier runs from piling up.
                    Data.AppConstants.MainPageProductsTemp.Add(data);
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        catch (Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }
    }
    /// <summary>
    /// Uses the same mapping as the first part, but the default filter sends IfWeight true and a
    /// different Itemcode, and the six photo links are also copied. An empty reply returns true
    /// here, unlike the first part, so only an exception reports failure.
    /// </summary>
    private async Task<bool> GetPromoHomePageItemsSecondPart(DataContracts.ItemsDataContract model = null)
    {
        try
        {
            if (model == null)
            {
                // As in the first part, the default filter reads ZipCode and token256 at call
                // time.
                model = new DataContracts.ItemsDataContract()
                {
                    IfWeight = true,
                    ItemDescr = "0",
                    Itemcode = "?undefined",
                    PassKey = Data.AppConstants.PassKey,
                    Zip = Data.AppConstants.ZipCode,
                    Token = Data.AppConstants.token256
                };
            }




            string json = JSonHandler.Instance.Serialize(model);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "GetPromoHomePageItemsSecondPart", json);
            var parsedResulta = JSonHandler.Instance.Deserialize<ObservableCollection<DataContracts.PromoDataContract>>(result);


            if (parsedResulta.Count > 0 && parsedResulta != null)
            {


                foreach (var item in parsedResulta)
                {


                    var data = new ViewModels.ItemViewModel()
                    {
                        Id = item.Id,
                        isEnergy = item.isEnergy,
                        DetailDescription = item.DetailDescription,
                        Discount = item.Discount,
                        AmountWithCoupon = item.AmountWithCoupon,
                        ItemDescr = item.ItemDescr,
                        ItemDescrLink = item.ItemDescrLink,
                        MetaDescription = item.Meta_Description,
                        IfFavorite = item.ifFavorite ?? false,
                        ExtraInfo = item.ExtraInfo,
                        IfHasQty = item.IfHasQty,
                        IFPackage = item.IFPackage,
                        IfShowItemQty = item.ifShowItemQty,
                        IfWeight = item.IfWeight ?? true,
                        IsBio = item.isBio,
                        isGlutenFree = item.isGlutenFree,
                        isHouseHold = item.isHouseHold,
                        isVegan = item.isVegan,
                        IsLowPriceFromSupplier = item.IsLowPriceFromSupplier,
                        SelectedChop = item.SelectedChop,
                        ifGrated = item.ifGrated ?? false,
                        IfSlice = item.ifSlice ?? false,
                        IfFetes = item.ifFetes ?? false,
                        IfPortion = item.ifPortion ?? false,
                        IfWeightChop = item.ifFetes == true || item.ifPortion == true || item.ifSlice == true || item.ifGrated == true ? true : false,
                        IsElveLor = item.IsElveLor ?? false,
                        Itemcode = item.Itemcode,
                        ItemQty = item.ItemQty ?? 0,
                        ItemVolume = item.ItemVolume,
                        LateOrder = item.LateOrder,
                        OrderQty = item.OrderQty ?? 0,
                        MaxQty = item.MaxQty ?? 0,
                        PosPrice = item.PosPrice ?? 0,
                        PageTitle = item.Page_Title,
                        Point = item.Point,
                        StartPrice = item.StartPrice ?? 0,
                        StartPrItemVolume = item.StartPrItemVolume,
                        UserAmount = item.UserAmount ?? 0,
                        UserQty = item.UserQty ?? 0,
                        LongDiscount = item.Discount.Length > 7 && !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") ? true : false,
                        IfDiscount = !item.Discount.Contains("μόνο") && !item.Discount.Contains("ΜΟΝΟ") && item.Discount.Length <= 7 ? true : false,
                        HasDiscount = (item.StartPrice == item.PosPrice) ? false : true,
                        IfLogged = Data.AppConstants.LoggedIn == true && Data.AppConstants.BririLorLoggedIn == false,
                        OfferCategoryDescr = item.OfferCategoryDescr,
                        OfferID = item.OfferID,
                        OfferDescr = item.OfferDescr,
                        BrandNameDesciption = item.BrandNameDesciption,
                        BrandNameLink = item.BrandNameLink,
                        CouponCondition = item.CouponCondition,
                        CouponCountPerCustomer = item.CouponCountPerCustomer,
                        CouponTeam = item.CouponTeam,
                        CouponDescr = item.CouponDescr,
                        CouponDiscount = item.CouponDiscount,
                        CouponID = item.CouponID,
                        CouponDiscountKategory = item.CouponDiscountKategory,
                        CouponToDate = item.CouponToDate,
                        PhotoData = item.PhotoData,
                        PhotoLink = item.PhotoLink,
                        PhotoLink2 = item.PhotoLink2,
                        PhotoLink3 = item.PhotoLink3,
                        PhotoLink4 = item.PhotoLink4,
                        PhotoLink5 = item.PhotoLink5,
                        PhotoLink6 = item.PhotoLink6,

                    };

                    if (data.IfWeightChop == true)
                    {
                        data.IfFetesSelected = false;
                        data.IfPortionSelected = false;
                        data.IfSliceSelected = false;
                        data.IfGratedSelected = false;

                        if (data.SelectedChop == "Φέτες")
                        {
                            data.IfFetesSelected = true;
                        }
                        else if (data.SelectedChop == "Μερίδα")
                        {
                            data.IfPortionSelected = true;
                        }
                        else if (data.SelectedChop == "Κομμάτι")
                        {
                            data.IfSliceSelected = true;
                        }
                        else if (data.SelectedChop == "Τριμμένο")
                        {
                            data.IfGratedSelected = true;
                        }
                    }

                    Data.AppConstants.MainPageProductsTemp.Add(data);
                }
                return true;
            }
            else
            {
                return true;
            }
        }
        catch (Exception ex)
        {
            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);
            return false;
        }
    }

  
    /// <summary>
    /// Loads the first home carousel. A non-empty reply is copied into a new collection assigned to
    /// MainPageCarouselItemsTempFirst. Phones take each item's ItemLinkS, while tablets take
    /// ItemLink but store it in ItemLinkS, so views always bind the same property. An empty reply
    /// leaves the collection as cleared; the method returns true unless an exception occurs.
    /// </summary>
    async Task<bool> GetCarouselItems()
    {
        try
        {
            var ItemData = new DataContracts.ItemsDataContract();
            ItemData.PassKey = Data.AppConstants.PassKey;

            var json = JSonHandler.Instance.Serialize(ItemData);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "ShowHomePageCarouselFirstPart", json);

            var parsedResulta = JSonHandler.Instance.Deserialize<ObservableCollection<Models.CarouselItem>>(result);

            if (parsedResulta.Count > 0 && parsedResulta != null)
            {
                // Clearing before the new instance is assigned also empties the old instance for
                // any view still holding a reference to it.
                Data.AppConstants.MainPageCarouselItemsTempFirst.Clear();

                // Only the tablet idiom takes the ItemLink branch; phones and every other idiom
                // take ItemLinkS.
                if (DeviceInfo.Idiom != DeviceIdiom.Tablet)
                {

                    ObservableCollection<Models.CarouselItem> itemsListTemp = new ObservableCollection<Models.CarouselItem>();

                    foreach (var item in parsedResulta)
                    {

                        itemsListTemp.Add(new Models.CarouselItem
                        {
                            ItemLinkS = item.ItemLinkS,
                            Id = item.Id,
                            ItemOpenLink = item.ItemOpenLink,
                            ItemTitle = item.ItemTitle,
                            ServiceResponse = item.ServiceResponse,
                            IfOkFromService = item.IfOkFromService,
                        });
                    }

                    Data.AppConstants.MainPageCarouselItemsTempFirst = itemsListTemp;

                }
                else
                {

                    ObservableCollection<Models.CarouselItem> itemsListTemp = new ObservableCollection<Models.CarouselItem>();
                    foreach (var item in parsedResulta)
                    {

                        itemsListTemp.Add(new Models.CarouselItem
                        {
                            ItemLinkS = item.ItemLink,
                            Id = item.Id,
                            ItemOpenLink = item.ItemOpenLink,
                            ItemTitle = item.ItemTitle,
                            ServiceResponse = item.ServiceResponse,
                            IfOkFromService = item.IfOkFromService,

                        });
                    }

                    Data.AppConstants.MainPageCarouselItemsTempFirst = itemsListTemp;




                }


                
            }



            return true;
        }
        catch (Exception ex)
        {

            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);


            return false;

        }

    }
    /// <summary>
    /// Loads the second home carousel and assigns the deserialized collection as is, with no
    /// per-device link choice, only when the first element reports success. Otherwise the
    /// collection cleared by OnAppearing stays. Returns true unless an exception occurs, including
    /// a null reply throwing on Count.
    /// </summary>
    async Task<bool> GetCarouselItemsSecond()
    {
        try
        {
            var ItemData = new DataContracts.ItemsDataContract();

            ItemData.PassKey = Data.AppConstants.PassKey;

            var json = JSonHandler.Instance.Serialize(ItemData);
            var result = await Data.LorvitixWebClient.Client.ExecPostCallJson(Data.AppConstants.EshopCtrl + "ShowHomePageCarouselSecondPart", json);

            var parsedResulta = JSonHandler.Instance.Deserialize<ObservableCollection<Models.CarouselItem>>(result);

            if (parsedResulta.Count > 0 && parsedResulta[0].IfOkFromService==true)
            {

               

                Data.AppConstants.MainPageCarouselItemsTempSecond = parsedResulta;

            }


            return true;
        }
        catch (Exception ex)
        {

            Data.AppConstants._firebaseCrashlyticsService!.Log(ex);


            return false;

        }

    }
}
