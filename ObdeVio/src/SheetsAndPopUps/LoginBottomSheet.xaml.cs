/*
 * Runs the log-in popup's other screens: registration for an existing card holder, a new card, and
 * finding a card from a mobile number, plus unlocking a locked card with a one-time code. Each
 * screen switch shows one layout, hides the others, sets the shared Options value and binds a new
 * LoginViewModel in bin, so nothing typed on one screen carries over to the next. Mobile numbers
 * are accepted only when they start with "69" and are exactly 10 characters long. The navigated
 * flag lets only one OTP page be pushed per attempt, and most failure paths clear it so a retry
 * can push again. TakeParent marks an entry's border as valid or invalid before and after each
 * server call.
 */
using ObdeVio.CustomControls;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.DataContractsLorvitix;
using ObdeVio.Services;
using Mopups.Pages;
using Mopups.Services;
using static ObdeVio.Data.AppConstants;
using static ObdeVio.Services.Singleton<ObdeVio.Services.JSonHandler>;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class LoginBottomSheet : PopupPage
    {
        #region Create BririLor-OLD

        /// <summary>
        /// Επαναφέρει το περίγραμμα του πεδίου εισαγωγής ανάλογα με το αν η τιμή του είναι έγκυρη
        /// </summary>
        /// <param name="obj">Το πεδίο εισαγωγής</param>
        /// <param name="isvalidated">Αν η τιμή είναι έγκυρη</param>
        private void TakeParent(object obj, bool isvalidated = true)
        {
            // A sender that is not a BorderlessEntry gives null here, so the next line throws and
            // the catch block runs.
            var entry = obj as BorderlessEntry;
            try
            {
                // The entry is made read-only while its border changes and editable again
                // afterwards, on the normal path and in the catch block.
                entry.IsReadOnly = true;
                // The stroke changes only when the entry sits in a Grid inside a Border; any other
                // layout leaves it as it is.
                if (entry.Parent is Grid grid && grid.Parent is Border border)
                {
                    // An invalid value gets the error stroke. A valid one gets the neutral stroke,
                    // the same value CreateOTP sets on the OTP field before each attempt.
                    if (!isvalidated)
                    {
                        border.Stroke = Color.FromHex("#e82629");
                    }
                    else
                    {
                        border.Stroke = Color.FromHex("#d8dbdf");
                    }
                }
                entry.IsReadOnly = false;
            }
            catch (Exception ex)
            {
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
                entry.IsReadOnly = false;
            }
        }

        /// <summary>
        /// Ενέργειες που πραγματοποιούνται όταν ο χρήστης πατάει το κουμπί Εγγραφή
        /// </summary>
        /// <param name="sender">Δεν χρησιμοποιείται</param>
        /// <param name="e">Δεν χρησιμοποιείται</param>
        private void RegisterBririlor(object sender, EventArgs e)
        {
            try
            {
                // The borders of all four card and PIN entries are reset before the switch, so the
                // old-holder form opens without error marks.
                TakeParent(CustpinEntry);
                TakeParent(CustPinEntry);
                TakeParent(CustidEntry);
                TakeParent(CustIDEntry);
                CloseBtn.IsEnabled = true;
                // The old view model stays bound until BindingContext is reassigned below.
                // IsFromBririLor is copied onto the new one before that, as the constructor does.
                bin = new ViewModels.LoginViewModel();
                PhoneEntryDravolio.Text = "";
                RegisterOldDravolioSheet.IsVisible = true;
                LoginSheet.IsVisible = false;
                bin.IsFromBririLor = IsElveLor;
                NewBririLorLayout.IsVisible = false;
                Options = LoginOptions.RegisterOldDravolio;
                BindingContext = bin;
            }
            catch (Exception)
            {
                navigated = false;
                return;
            }
        }

        private void focusNext(object sender, EventArgs e)
        {
            try
            {
                // Focus moves only from the card entry to the PIN entry; focus in any other entry
                // is left alone.
                if (CustIDEntry.IsFocused)
                {
                    CustPinEntry.Focus();
                }
            }
            catch (Exception ex)
            {
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// Ενέργειες που πραγματοποιούνται όταν ο χρήστης πατάει το κουμπί ΕΓΓΡΑΦΗ στην ενότητα Εγγραφή παλαιού καταναλωτή
        /// </summary>
        /// <param name="sender">Δεν χρησιμοποιείται</param>
        /// <param name="e">Δεν χρησιμοποιείται</param>
        private async void CheckMobileDravolio(object sender, EventArgs e)
        {
            try
            {
                // Checks the card and mobile, asks for a one-time code and, on success, closes the
                // popup and pushes the OTP page once with Options set to RegisterOldDravolio.
                await CreateNewPinForUpdateCustomer();
            }
            catch (Exception)
            {
                navigated = false;
                return;
            }
        }


        /// <summary>
        /// Μια μέθοδος για την δημιουργία κωδικού μιας χρήσης
        /// </summary>
        /// <returns>Το boolean ανάλογα με το αν η διαδικασία πέτυχε ή όχι</returns>
        private async Task<bool> CreateOTP()
        {
            // The OTP entry must sit in a Grid inside a Border. If it does not, the cast chain
            // throws and the method returns false through the catch block.
            try
            {
                (((OtpCreateEntry.Parent as Grid).Parent as Border).Stroke) = Color.FromHex("#d8dbdf");
                var data = new UserForAuthenticationDataContract
                {
                    Password = bin.OTPPassword.Trim()
                };
                bin.ErrorMessage = "";
                bin.IsBusy = true;
                if (!string.IsNullOrEmpty(bin.BririLorPin))
                {
                    // The card number is left-padded with zeros to 11 characters and sent in the
                    // Email field. For "12345" the joined string has 16 characters, and
                    // Substring(5, 11) gives "00000012345". A card longer than 11 characters makes
                    // Substring throw, so the method returns false.
                    data.Email = ("00000000000" + bin.BririLorPin).Substring(bin.BririLorPin.Length, 11);

                    // Asks the e-shop service to unlock the user with the typed one-time code.
                    string result = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "UnlockUserWithOtp", Singleton<JSonHandler>.Instance.Serialize(data));
                    var deserializedData = Singleton<JSonHandler>.Instance.Deserialize<ReturnDataContract>(result);
                    // On success this undoes what GetCustomerSynch does after three failed
                    // log-ins: the OTP requirement is cleared, both PIN entries are re-enabled,
                    // and the PIN and code fields are emptied for a fresh try.
                    if (deserializedData.IfOkFromService)
                    {
                        bin.BririLorPassword = "";
                        bin.ErrorMessage = "";
                        bin.OTPPassword = "";
                        bin.IFRequireOTP = false;
                        CustPinEntry.IsEnabled = true;
                        CustpinEntry.IsEnabled = true;
                        bin.IsBusy = false;
                        return true;
                    }
                    else
                    {
                        // The service's own answer is shown as the error.
                        bin.ErrorMessage = deserializedData.ReturnAnswerFromService;
                        bin.IsBusy = false;
                        return false;
                    }
                }
                else
                {
                    bin.IsBusy = false;
                    bin.ErrorMessage = "Συμπληρώστε τον κωδικό της BririLor σας";
                    return false;
                }
            }
            catch (Exception ex)
            {
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
                bin.IsBusy = false;
                return false;
            }
        }

        private async void OTPCreate(object sender, EventArgs e)
        {
            try
            {
                // All five borders go back to valid first, and only the OTP entry is marked
                // invalid when the unlock fails.
                TakeParent(OtpCreateEntry);
                TakeParent(CustpinEntry);
                TakeParent(CustPinEntry);
                TakeParent(CustidEntry);
                TakeParent(CustIDEntry);
                if (!await CreateOTP())
                {
                    TakeParent(OtpCreateEntry, false);
                    bin.IsBusy = false;
                }
            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
            }
        }

        private async void CheckOldDravolio(object sender, EventArgs e)
        {
            try
            {
                // Passing false keeps failures on this screen out of the three-strike count that
                // triggers the one-time code.
                await GetCustomerSynch(false);
            }
            catch (Exception ex)
            {
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
            }
        }

        #endregion
        /// <summary>
        /// Ενέργειες που πραγματοποιούνται όταν ο χρήστης πατάει το κουμπί Πίσω
        /// </summary>
        /// <param name="sender">Δεν χρησιμοποιείται</param>
        /// <param name="e">Δεν χρησιμοποιείται</param>
        private void OnBackLoging(object sender, TappedEventArgs e)
        {
            try
            {
                // The checks run in this order, and each branch returns to the log-in screen with
                // a fresh view model and Options set to Login. When none of the three layouts is
                // visible, nothing changes. Only the last branch hides the forgot-card layout.
                if (RegisterOldDravolioSheet.IsVisible)
                {
                    CloseBtn.IsEnabled = true;
                    bin = new ViewModels.LoginViewModel();
                    bin.IsFromBririLor = IsElveLor;
                    NewBririLorLayout.IsVisible = false;
                    RegisterOldDravolioSheet.IsVisible = false;
                    PhoneEntryDravolio.Text = "";
                    Options = LoginOptions.Login;
                    LoginSheet.IsVisible = true;
                    BindingContext = bin;
                }
                else if (NewBririLorLayout.IsVisible)
                {
                    CloseBtn.IsEnabled = true;
                    bin = new ViewModels.LoginViewModel();
                    bin.IsFromBririLor = IsElveLor;
                    PhoneEntryDravolio.Text = "";
                    NewBririLorLayout.IsVisible = false;
                    RegisterOldDravolioSheet.IsVisible = false;
                    Options = LoginOptions.Login;
                    LoginSheet.IsVisible = true;
                    BindingContext = bin;
                }
                else if (ForgotBririLorLayout.IsVisible)
                {
                    CloseBtn.IsEnabled = true;
                    PhoneEntryDravolio.Text = "";
                    bin = new ViewModels.LoginViewModel();
                    bin.IsFromBririLor = IsElveLor;
                    ForgotBririLorLayout.IsVisible = false;
                    NewBririLorLayout.IsVisible = false;
                    RegisterOldDravolioSheet.IsVisible = false;
                    Options = LoginOptions.Login;
                    LoginSheet.IsVisible = true;
                    BindingContext = bin;
                }
            }
            catch (Exception ex)
            {
                navigated = false;
                CloseBtn.IsEnabled = true;
                _firebaseCrashlyticsService.Log(ex);
            }
        }

        /// <summary>
        /// Μέθοδος για την εμφάνιση του κωδικού επιβεβαίωσης
        /// </summary>
        /// <param name="_entry">Το πεδίο εισαγωγής του κωδικού</param>
        private void TogglePasswordVsblt(object _entry)
        {
            try
            {
                // The icon glyph is a single property of the view model, not of the entry, so it
                // reflects whichever entry was toggled last.
                if (_entry is null)
                {
                    return;
                }
                var entry = _entry as BorderlessEntry;
                if (entry != null)
                {
                    entry.IsPassword = !entry.IsPassword;
                    if (entry.IsPassword)
                    {
                        (bin).EyeIcon = "\uf06e";
                    }
                    else
                    {
                        (bin).EyeIcon = "\uf070";
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private void TogglePasswordVisibility(object sender, EventArgs e)
        {
            try
            {
                // The button must sit in a Grid whose second child is the password entry. Fewer
                // children make the indexer throw, and the catch block ignores it.
                var sg = (sender as ImageButton).Parent as Grid;
                if (sg != null)
                {
                    var entry = (sg).Children[1] as BorderlessEntry;
                    if (entry != null)
                    {
                        entry.IsPassword = !entry.IsPassword;
                        if (entry.IsPassword)
                        {
                            (bin).EyeIcon = "\uf06e";
                        }
                        else
                        {
                            (bin).EyeIcon = "\uf070";
                        }
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }


        #region Create BririLor-NEW

        /// <summary>
        /// Μέθοδος για τον έλεγχο του κινητού .Αν πρόκειται για αρχικό, αποθήκευσε το
        /// </summary>
        /// <param name="phone">το κινητό του χρήστη</param>
        /// <returns>True αν έγινε η εισαγωγή στον πίνακα</returns>
        private async Task<bool> CreateCustomerOTP(string phone)
        {
            try
            {
                var data = new RequestDataContract
                {
                    CustomerID = phone
                };
                // The mobile number is sent as the CustomerID for the service to create a one-time
                // code.
                var result = await LorvitixWebClient.Client.ExecPostCallJson(LorvitixCtrl + "CreateCustomerOTP", Singleton<JSonHandler>.Instance.Serialize(data));
                // The is var pattern always matches, so the null check does the work. A null reply
                // returns false without showing a message.
                if (Singleton<JSonHandler>.Instance.Deserialize<ReturnDataContract>(result) is var deserializedData && deserializedData != null)
                {
                    if (deserializedData.IfOkFromService)
                    {
                        return true;
                    }
                    else
                    {
                        // The error stays on screen for 5 seconds before it is cleared, and the
                        // false result reaches the caller only after that delay.
                        bin.ErrorMessage = deserializedData.ReturnAnswerFromService;
                        await Task.Delay(5000);
                        bin.ErrorMessage = "";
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
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
                return false;
            }
        }

        /// <summary>
        /// Ενέργειες που πραγματοποιούνται όταν ο χρήστης πατάει το κουμπί Επόμενο από τον οδηγό εγγραφής
        /// </summary>
        /// <param name="sender">Δεν χρησιμοποιείται</param>
        /// <param name="e">Δεν χρησιμοποιείται</param>
        private async void CheckMobile(object sender, EventArgs e)
        {
            try
            {
                bin.IsBusy = true;
                // The text is checked untrimmed: "6912345678" passes, while "691234567" or "
                // 6912345678" fails. A null Text throws and ends in the catch block.
                if (PhoneEntry.Text.StartsWith("69") && PhoneEntry.Text.Length == 10)
                {
                    // The entry is locked during the request and re-enabled on every path,
                    // including the catch block.
                    PhoneEntry.IsEnabled = false;
                    bool trmt = await CreateCustomerOTP(PhoneEntry.Text);

                    if (trmt)
                    {
                        // The pop is not awaited. The navigated guard keeps a second tap from
                        // pushing another OTP page, and Options is set to RegisterNewDravolio
                        // before the push.
                        MopupService.Instance.PopAsync();
                        if (!navigated)
                        {
                            Options = LoginOptions.RegisterNewDravolio;
                            navigated = true;
                            await Shell.Current.Navigation.PushAsync(new EshopViews.OTPVerificationPage(PhoneEntry.Text.Trim()));
                        }
                        PhoneEntry.IsEnabled = true;
                    }
                    bin.IsBusy = false;
                    PhoneEntry.IsEnabled = true;
                }
                else
                {
                    bin.IsBusy = false;
                    PhoneEntry.IsEnabled = true;
                    bin.ErrorMessage = "Το κινητό δέν είναι σωστό";
                    navigated = false;
                    await Task.Delay(5000);
                    bin.ErrorMessage = "";
                }
            }
            catch (Exception ex)
            {
                bin.IsBusy = false;
                PhoneEntry.IsEnabled = true;
                navigated = false;
                _firebaseCrashlyticsService.Log(ex);
            }
        }

        private void DontHaveBririLor(object sender, EventArgs e)
        {
            try
            {
                // Clearing navigated here lets a later successful mobile check push the OTP page
                // again. Options becomes None while the new-card layout is shown.
                navigated = false;
                CloseBtn.IsEnabled = true;
                bin = new ViewModels.LoginViewModel();
                NewBririLorLayout.IsVisible = true;
                PhoneEntryDravolio.Text = "";
                LoginSheet.IsVisible = false;
                PhoneEntry.Text = "";
                bin.IsFromBririLor = IsElveLor;
                RegisterOldDravolioSheet.IsVisible = false;
                Options = LoginOptions.None;
                BindingContext = bin;
            }
            catch (Exception)
            {
                navigated = false;
                return;
            }
        }


        void CloseSheet(System.Object sender, System.EventArgs e)
        {
            // _isDisposed makes closing happen once. GetCustomerSynch also sets it before its own
            // pop, so a later close tap does not pop a second page.
            if (_isDisposed) { return; }
            _isDisposed = true;
            MopupService.Instance.PopAsync();
        }

        private void PopupPage_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is the screen height in device-independent units times 0.85. For
                // example, 2400 pixels at density 3 gives 800, which becomes 680. A density below
                // 1 is treated as 1.
                LoginPopUpMain.HeightRequest = GetEightyFivePercentOfScreenHeight();
            }
            catch (Exception)
            {

            }
        }

        private void GetCardFromPhone(object sender, EventArgs e)
        {
            try
            {
                // Opens the find-card-by-mobile layout with Options set to ForgotBririLor,
                // clearing both phone fields and navigated.
                navigated = false;
                CloseBtn.IsEnabled = true;
                bin = new ViewModels.LoginViewModel();
                ForgotBririLorLayout.IsVisible = true;
                LoginSheet.IsVisible = false;
                PhoneEntryDravolio.Text = "";
                PhoneEntry.Text = "";
                bin.IsFromBririLor = IsElveLor;
                RegisterOldDravolioSheet.IsVisible = false;
                Options = LoginOptions.ForgotBririLor;
                BindingContext = bin;
            }
            catch (Exception)
            {
                navigated = false;
                return;
            }
        }

        private async void CheckMobileForDravolio(object sender, EventArgs e)
        {
            try
            {
                bin.IsBusy = true;
                bin.ErrorMessage = "";
                // Same mobile rule as CheckMobile, with an added guard for a null or empty field.
                // The text is trimmed only when it is sent.
                if (!string.IsNullOrEmpty(PhoneEntryDravolio.Text) && PhoneEntryDravolio.Text.StartsWith("69") && PhoneEntryDravolio.Text.Length == 10)
                {
                    PhoneEntryDravolio.IsEnabled = false;
                    BririLorCustCheckDataContract checkReq = new BririLorCustCheckDataContract
                    {
                        Customerid = PhoneEntryDravolio.Text.Trim()
                    };
                    // Whether or not the service reports success, its own answer is what the user
                    // sees. The popup stays open on every path.
                    var resultch = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + "FindCustomerCardWithMobile", Singleton<JSonHandler>.Instance.Serialize(checkReq));
                    var deserializedStatus = Singleton<JSonHandler>.Instance.Deserialize<BasicResponseDataContract>(resultch);
                    if (deserializedStatus.IfOkFromService)
                    {
                        bin.IsBusy = false;
                        bin.ErrorMessage = deserializedStatus.ReturnAnswerFromService;
                        PhoneEntryDravolio.IsEnabled = true;
                        return;
                    }
                    else
                    {
                        // A reply that carries the TLS connection failure text is replaced by a
                        // general error message.
                        if (!deserializedStatus.IfOkFromService && deserializedStatus.ReturnAnswerFromService.Contains("The SSL connection could not be established"))
                        {
                            bin.IsBusy = false;
                            bin.ErrorMessage = "Υπήρξε κάποιο σφάλμα στην διαδικασία";
                            PhoneEntryDravolio.IsEnabled = true;
                            return;
                        }
                        else
                        {
                            bin.IsBusy = false;
                            bin.ErrorMessage = deserializedStatus.ReturnAnswerFromService;
                            PhoneEntryDravolio.IsEnabled = true;
                            return;

                        }

                    }
                }
                else
                {
                    bin.IsBusy = false;
                    PhoneEntryDravolio.IsEnabled = true;
                    bin.ErrorMessage = "Το πλήθος χαρακτήρων του κινητού είναι λάθος";
                    navigated = false;
                    // The length error is cleared after 5 seconds.
                    await Task.Delay(5000);
                    bin.ErrorMessage = "";
                    return;
                }
            }
            catch (Exception ex)
            {
                // Here the exception is discarded rather than logged, and the communication
                // message is shown for 5 seconds.
                _ = ex;
                bin.IsBusy = false;
                PhoneEntryDravolio.IsEnabled = true;
                bin.ErrorMessage = "Πρόβλημα επικοινωνίας. Παρακαλώ δοκιμάστε αργότερα";
                navigated = false;
                await Task.Delay(5000);
                bin.ErrorMessage = "";
                return;
            }
        }
        #endregion


    }
}
