/*
 * Handles a tap on one of the item sheet's cut-method toggle buttons. The button's text picks
 * which of the four selected flags is set on the ItemViewModel in its CommandParameter, and
 * SelectedChop follows from those flags. UpdateBasketChop then sends the choice, after which the
 * matching line in AppConstants.UserBasket is updated and the whole basket is stored in
 * Preferences. _userTouched is reset before each return past the sender checks, and on error.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls.Shapes;
using Plugin.Maui.BottomSheet;

using ObdeVio.ViewModels;
using ObdeVio.Services;

using System.Net.Mail;

using Microsoft.Maui.Graphics;
using ObdeVio.Data;

namespace ObdeVio.SheetsAndPopUps
{
    public partial class ItemViewBottomSheet : BottomSheet
    {
        #region Event Handlers

        #region Chop Selection
        async void SelectChopMethod(object sender, EventArgs e)
        {
            try
            {
                var chop = sender as DXToggleButton;
                if (chop == null)
                    return;

                var itemviewmodel = chop.CommandParameter as ItemViewModel;
                if (itemviewmodel == null) return;



                var chopened = (string)chop.Content;

                itemviewmodel.IfFetesSelected = chopened == "Φέτες";
                itemviewmodel.IfPortionSelected = chopened == "Μερίδα";
                itemviewmodel.IfSliceSelected = chopened == "Κομμάτι";
                itemviewmodel.IfGratedSelected = chopened == "Τριμμένο";


                // The flags are read in order, so the button's label comes back as SelectedChop:
                // "Μερίδα" sets IfPortionSelected and gives "Μερίδα", while any other text leaves
                // all four flags false and gives "Τρόπος κοπής" (cut method).
                itemviewmodel.SelectedChop = itemviewmodel.IfFetesSelected ? "Φέτες" : itemviewmodel.IfPortionSelected ? "Μερίδα" : itemviewmodel.IfSliceSelected ? "Κομμάτι" : itemviewmodel.IfGratedSelected ? "Τριμμένο" : "Τρόπος κοπής";


                var chopUpdated = await UpdateBasketChop(itemviewmodel);
                // When the server update fails for an e-shop customer (LoggedIn and not
                // BririLorLoggedIn), the device basket is left as it was; for everyone else the
                // device copy is updated whatever the result.
                if (!chopUpdated && AppConstants.LoggedIn && !AppConstants.BririLorLoggedIn)
                {
                    _userTouched = false;
                    return;
                }

                // Update the locally stored basket item
                var existingItem = AppConstants.UserBasket
                    .Where(x => x.Itemcode == itemviewmodel.Itemcode)
                    .FirstOrDefault();

                if (existingItem != null)
                {
                    existingItem.SelectedChop = itemviewmodel.SelectedChop;
                    existingItem.SelectedChopIndex = itemviewmodel.SelectedChopIndex;

                    // The whole UserBasket is written again, not just the changed line.
                    Preferences.Set("userlocal_basket", Singleton<JSonHandler>.Instance.Serialize(AppConstants.UserBasket));
                }

                _userTouched = false;

            }
            catch (Exception ex)
            {
                _userTouched = false;
                AppConstants._firebaseCrashlyticsService.Log(ex);
            }
        }
        #endregion

        #endregion
    }

}
