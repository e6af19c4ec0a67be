/*
 * Bindable state made of a busy flag, a source URL, an alert flag and a message. Every setter
 * stores the new value and raises a change notification under the property's literal name, but
 * only when the value actually differs from the stored one.
 */
namespace ObdeVio.ViewModels
{
    public class VisaViewModel : BaseViewModel
    {
        private bool _isBusy;
        private string _url;
        private bool _showAlert;
        private string _message;

        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        /// <summary>
        /// No parsing or checking happens here: any string, null included, is stored and announced
        /// as it is.
        /// </summary>
        public string SourceUrl
        {
            get { return _url; }
            set
            {
                if (_url != value)
                {
                    _url = value;
                    OnPropertyChanged("SourceUrl");
                }
            }
        }


        /// <summary>
        /// ShowAlert and Message are independent properties, so setting Message does not raise
        /// ShowAlert; a caller that wants an alert shown sets both.
        /// </summary>
        public bool ShowAlert
        {
            get { return _showAlert; }
            set
            {
                if (_showAlert != value)
                {
                    _showAlert = value;
                    OnPropertyChanged("ShowAlert");
                }
            }
        }


        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }
    }
}
