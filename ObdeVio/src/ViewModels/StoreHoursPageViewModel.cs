/*
 * Groups store hour records by their Date1 value and exposes the groups as StoreHours. Grouping
 * pairs a key with a copy of one group's items, so each date becomes one ObservableCollection that
 * also carries its Key.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using ObdeVio.Models;

namespace ObdeVio.ViewModels
{
    public class StoreHoursPageViewModel : BaseViewModel
    {
        private bool _isBusy;
        private ObservableCollection<Grouping<string, StoreHourModel>> _storeHours = new ObservableCollection<Grouping<string, StoreHourModel>>();
        public StoreHoursPageViewModel()
        {
            // GroupBy keeps groups in the order each key first appears, so records dated A, B, A
            // give group A with two items, then group B.
            IEnumerable<Grouping<string, StoreHourModel>> groupedStoreHours = new ObservableCollection<StoreHourModel>()
                .GroupBy(schedule => schedule.Date1)
                .Select(scheduleGroup => new Grouping<string, StoreHourModel>(scheduleGroup.Key, scheduleGroup));

            // Assigning through the property replaces the field's initial collection; the new
            // instance differs by reference, so the setter's notification runs.
            StoreHours = new ObservableCollection<Grouping<string, StoreHourModel>>(groupedStoreHours);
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

        public ObservableCollection<Grouping<string, StoreHourModel>> StoreHours
        {
            get
            {
                return _storeHours;
            }
            set
            {
                if (_storeHours != value)
                {
                    _storeHours = value;
                    OnPropertyChanged("StoreHours");
                }
            }
        }
    }
    /// <summary>
    /// Key is set only by the constructor, so a group's key cannot change after it is created.
    /// </summary>
    public class Grouping<K, T> : ObservableCollection<T>
    {
        public K Key { get; private set; }

        public Grouping(K key, IEnumerable<T> items)
        {
            Key = key;
            // Adding through Items writes to the underlying list directly, so no CollectionChanged
            // event is raised while the group is filled. A null items sequence throws as soon as
            // foreach starts.
            foreach (var item in items)
                this.Items.Add(item);
        }
    }
}
