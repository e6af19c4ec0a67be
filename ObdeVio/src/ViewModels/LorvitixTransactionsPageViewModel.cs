/*
 * Holds what a transactions list page binds to: a collection of transaction headers and a busy
 * flag. Each setter notifies under its property's name only when the value changes. Nothing in
 * this class fetches data.
 */
namespace ObdeVio.ViewModels
{
    using ObdeVio.DataContracts;
    using System.Collections.ObjectModel;

    using Microsoft.Maui.Controls;
    public class LorvitixTransactionsPageViewModel : BaseViewModel
    {
        #region Fields
        private ObservableCollection<GetTransactionsHeader> _TransactionHeaders = new ObservableCollection<GetTransactionsHeader>();
        private bool _isBusy;


        #endregion

        #region Properties

        public ObservableCollection<GetTransactionsHeader> TransactionHeaders
        {
            get { return _TransactionHeaders; }
            set
            {
                // Reference comparison, so replacing the list with a new instance notifies bound
                // views. The name passed must match the property's name for them to pick it up.
                if (_TransactionHeaders != value)
                {
                    _TransactionHeaders = value;
                    OnPropertyChanged("TransactionHeaders");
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
        public LorvitixTransactionsPageViewModel()
        {
            
        }
    }
}
