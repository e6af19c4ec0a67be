/*
 * Holds the state of a category menu view: the header categories, a grid-or-list switch, the
 * current category's name and colour, a show-all entry and flag, a list-loading flag and a fixed
 * set of skeleton placeholders. Each setter stores the value and calls OnPropertyChanged only when
 * it differs from the stored one.
 */
using ObdeVio.Models;
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;
using Microsoft.Maui.Graphics;

namespace ObdeVio.ViewModels
{
    public class MenuItemsViewModel : BaseViewModel
    {
        /// <summary>
        /// The getter returns the same collection instance each time. Replacing the collection
        /// notifies, while adding or removing categories inside it relies on ObservableCollection's
        /// own change events. The backing field _items, declared below, starts as an empty
        /// collection, so this is never null unless null is assigned.
        /// </summary>
        public ObservableCollection<CategoryViewModel> HeaderMenuItems
        {
            get
            {
                return _items;
            }

            set
            {
                if (_items != value)
                {
                    _items = value;
                    OnPropertyChanged(nameof(HeaderMenuItems));
                }
            }
        }

        bool _isGridView;
        public bool IsGridView
        {
            get { return _isGridView; }
            set
            {
                if (_isGridView != value)
                {
                    _isGridView = value;
                    OnPropertyChanged(nameof(IsGridView));
                }
            }
        }

        string _CurrentCategory;
        public string CurrentCategory
        {
            get { return _CurrentCategory; }
            set
            {
                if (_CurrentCategory != value)
                {
                    _CurrentCategory = value;
                    OnPropertyChanged(nameof(CurrentCategory));
                }
            }
        }


        Color _CategoryColor;
        public Color CategoryColor
        {
            get { return _CategoryColor; }
            set
            {
                if (_CategoryColor != value)
                {
                    _CategoryColor = value;
                    OnPropertyChanged(nameof(CategoryColor));
                }
            }
        }

        bool _IfShowAll;
        public bool IfShowAll
        {
            get { return _IfShowAll; }
            set
            {
                if (_IfShowAll != value)
                {
                    _IfShowAll = value;
                    OnPropertyChanged(nameof(IfShowAll));
                }
            }
        }

        bool _IsBusyForListView;
        public bool IsBusyForListView
        {
            get { return _IsBusyForListView; }
            set
            {
                if (_IsBusyForListView != value)
                {
                    _IsBusyForListView = value;
                    OnPropertyChanged(nameof(IsBusyForListView));
                }
            }
        }

        /// <summary>
        /// The collection is get-only and built once per instance. Its seventeen objects carry no
        /// data, so a view bound to it always receives the same seventeen placeholder entries.
        /// </summary>
        public ObservableCollection<object> SkeletonItems { get; } = new ObservableCollection<object>
{
    new object(), new object(), new object(), new object(), new object(), // 5 items for the 5 columns
    new object(), new object(), new object(), new object(), new object(), // 5 items for row 2
    new object(), new object(), new object(), new object(), new object(), // 5 items for row 3
    new object(), new object()                                             // 2 items for row 4
};

        /// <summary>
        /// ShowAll and IfShowAll are separate: assigning the show-all category does not set the
        /// flag, and setting the flag does not assign the category.
        /// </summary>
        CategoryViewModel _ShowAll;
        public CategoryViewModel ShowAll
        {
            get { return _ShowAll; }
            set
            {
                if (_ShowAll != value)
                {
                    _ShowAll = value;
                    OnPropertyChanged(nameof(ShowAll));
                }
            }
        }

        ObservableCollection<CategoryViewModel> _items = new ObservableCollection<CategoryViewModel>();


        public MenuItemsViewModel()
        {
        }
    }
}
