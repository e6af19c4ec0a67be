/*
 * Holds what a transaction-details page binds to: a list of detail rows, an order date, a link
 * flag and a busy flag. Each setter stores the value and raises a notification named after its
 * property only when the value differs. Nothing in this class loads data, and the empty
 * constructor leaves every value at its field default.
 */
namespace ObdeVio.ViewModels
{
    using Microsoft.Maui.Controls;
    using ObdeVio.DataContracts;
    using System.Collections.ObjectModel;

    public class LorvitixTransactionDetailsPageViewModel : BaseViewModel
    {
        #region Fields
        private bool _IfHasLink;
        /// <summary>
        /// Starts empty, so bindings see an empty list rather than null until details are assigned.
        /// </summary>
        private ObservableCollection<GetTransactionsDetail> _TransactionDetails = new ObservableCollection<GetTransactionsDetail>();
        private bool _isBusy;
        private string _orderDate;
        #endregion

        #region Properties

        public bool IfHasLink
        {
            get
            {
                return _IfHasLink;
            }
            set
            {
                // For bools, setting the same value again is silent; setting true twice in a row
                // notifies once.
                if (_IfHasLink != value)
                {
                    _IfHasLink = value;
                    OnPropertyChanged("IfHasLink");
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

        public string OrderDate
        {
            get
            {
                return _orderDate;
            }
            set
            {
                // The date is kept as the string given. Nothing here parses or formats it, and it
                // starts as null.
                if (_orderDate != value)
                {
                    _orderDate = value;
                    OnPropertyChanged("OrderDate");
                }
            }
        }

        public ObservableCollection<GetTransactionsDetail> TransactionDetails
        {
            get
            {
                return _TransactionDetails;
            }
            set
            {
                // Reference comparison: a new collection instance always notifies, even when its
                // rows match the old one's.
                if (_TransactionDetails != value)
                {
                    _TransactionDetails = value;
                    OnPropertyChanged("TransactionDetails");
                }
            }
        }
        #endregion

        public LorvitixTransactionDetailsPageViewModel()
        {
            
        }
    }
}
