/*
 * Holds one shopping list's state for binding: its id, name, a display option string, a busy flag,
 * and two item collections of different element types. Every setter compares before assigning and
 * calls OnPropertyChanged only on a change.
 */
using ObdeVio.Models;
using System.Collections.ObjectModel;

namespace ObdeVio.ViewModels
{
    public class ShoppingListDetailsViewModel : BaseViewModel
    {
        private string _listDetailOption;

        private string _ListName;

        private bool _IsBusy;

        private int _listId;

        /// <summary>
        /// Both collections start empty rather than null, so a binding reads an empty list before
        /// any items are loaded.
        /// </summary>
        private ObservableCollection<ShoppingListDetails> _ShoppingListItems = new ObservableCollection<ShoppingListDetails>();

        private ObservableCollection<ShoppingListDetail> _details = new ObservableCollection<ShoppingListDetail>();

        public string ListDetailOption
        {
            get
            {
                return _listDetailOption;
            }
            set
            {
                if (_listDetailOption != value)
                {
                    _listDetailOption = value;
                    OnPropertyChanged("ListDetailOption");
                }
            }
        }

        public string ListName
        {
            get
            {
                return _ListName;
            }
            set
            {
                if (_ListName != value)
                {
                    _ListName = value;
                    OnPropertyChanged("ListName");
                }
            }
        }

        /// <summary>
        /// Assigning true twice raises a single notification, because the second assignment finds
        /// the flag unchanged.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return this._IsBusy;
            }
            set
            {
                if (this._IsBusy != value)
                {
                    this._IsBusy = value;
                    OnPropertyChanged("IsBusy");
                }
            }
        }

        /// <summary>
        /// The setter compares references. Replacing the collection with a new instance notifies,
        /// but adding or removing items in the current one never passes through here and relies on
        /// the collection's own change events.
        /// </summary>
        public ObservableCollection<ShoppingListDetails> ShoppingListItems
        {
            get
            {
                return this._ShoppingListItems;
            }
            set
            {
                if (this._ShoppingListItems != value)
                {
                    this._ShoppingListItems = value;
                    OnPropertyChanged(nameof(this.ShoppingListItems));
                }
            }
        }

        /// <summary>
        /// Holds ShoppingListDetail items, an element type separate from ShoppingListItems. The two
        /// collections are kept apart, and neither is filled from the other here.
        /// </summary>
        public ObservableCollection<ShoppingListDetail> Details
        {
            get
            {
                return this._details;
            }
            set
            {
                if (_details != value)
                {
                    _details = value;
                    OnPropertyChanged(nameof(Details));
                }
            }
        }

        public int ListID
        {
            get
            {
                return _listId;
            }
            set
            {
                if (_listId != value)
                {
                    _listId = value;
                    OnPropertyChanged("ListID");
                }
            }
        }
    }
}
