// Stand-in for the suite's detail forms contract (DevExpress.Maui.Core: IDetailFormPage, IDetailEditFormPage,
// DetailEditFormViewModel; .Internal: ICrudDetailFormService, DetailFormType, DynamicServices): an edit form's view model
// over one item that saves, deletes and closes through the actions its owner gives.
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core
{
    public interface IDetailFormPage { void SetTitleLabelText(string text); }
    public interface IDetailEditFormPage : IDetailFormPage { void SetSaveButtonText(string text); }

    public class DetailEditFormViewModel : INotifyPropertyChanged
    {
        readonly Func<object, Task<bool>> save, delete;
        readonly Action close;
        bool isDeleted;
        public DetailEditFormViewModel(object item, Func<object, Task<bool>> save, Func<object, Task<bool>> delete, Action close)
        {
            Item = item;
            this.save = save;
            this.delete = delete;
            this.close = close;
            DeleteCommand = new Command(async () => { if (!IsDeleted && await delete(Item)) IsDeleted = true; });
        }
        public object Item { get; }
        public bool IsDeleted { get => isDeleted; private set { isDeleted = value; OnPropertyChanged(); } }
        public ICommand DeleteCommand { get; }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>Saves the item; false when the owner refuses it.</summary>
        public Task<bool> SaveAsync() => save(Item);
        public void Close() => close();
        void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}

namespace DevExpress.Maui.Core.Internal
{
    public enum DetailFormType { ReadOnly, Edit, AddNew }
    public interface ICrudDetailFormService { IDetailFormPage CreateDetailFormContent(DetailFormType detailFormType); }
}
