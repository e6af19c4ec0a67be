/*
 * Holds what an offers page binds to: two observable lists of offer records, a title and a busy
 * flag. Each setter raises a notification only when the value changes. LoadOffers passes the key
 * "GetOffers" to the inherited LoadLorvitixList. It also passes a callback that builds a new
 * collection from the returned items and assigns it to OfferItems, so bound views get a
 * property-change notification.
 */
namespace ObdeVio.ViewModels
{
    using System.Collections.ObjectModel;
    using ObdeVio.Models;
    using Microsoft.Maui.Controls;

    public class LorvitixOffersPageViewModel : BaseViewModel
    {
        #region Fields
        /// <summary>
        /// Starts as an empty collection, so a view bound before anything loads sees an empty list
        /// rather than null.
        /// </summary>
        private ObservableCollection<TvSpotOffer> _TvSpotitems = new ObservableCollection<TvSpotOffer>();
        private ObservableCollection<OfferItem> _offerItems = new ObservableCollection<OfferItem>();
        private bool _isBusy;
        private string _offersTitle;

        #endregion


        #region Properties

        public ObservableCollection<TvSpotOffer> TvSpotItems
        {
            get { return _TvSpotitems; }
            set
            {
                // ObservableCollection compares by reference here. A new collection with the same
                // items still notifies, while reassigning the same instance does not.
                if (_TvSpotitems != value)
                {
                    _TvSpotitems = value;
                    OnPropertyChanged("TvSpotItems");
                }
            }
        }

        public string OffersTitle
        {
            get
            {
                return _offersTitle;
            }
            set
            {
                // Strings compare by value, so assigning an equal title raises no notification.
                if (_offersTitle != value)
                {
                    _offersTitle = value;
                    OnPropertyChanged("OffersTitle");
                }
            }
        }

        public ObservableCollection<OfferItem> OfferItems
        {
            get
            {
                return _offerItems;
            }
            set
            {
                if (_offerItems != value)
                {
                    _offerItems = value;
                    OnPropertyChanged("OfferItems");
                }
            }
        }

        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }
        #endregion

        public LorvitixOffersPageViewModel()
        {
        }

        /// <summary>The shop's offers (L:GetOffers).</summary>
        public Task LoadOffers() => LoadLorvitixList<OfferItem>("GetOffers", items => OfferItems = new ObservableCollection<OfferItem>(items));

    }
}
