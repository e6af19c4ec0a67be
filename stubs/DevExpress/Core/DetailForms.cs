// Stand-in for the suite's detail and filtering forms contract (DevExpress.Maui.Core: IDetailFormPage, IDetailEditFormPage,
// DetailEditFormViewModel; .Internal: ICrudDetailFormService, DetailFormType, the filtering form's container service,
// DynamicServices): an edit form's view model over one item that saves, deletes and closes through the actions its owner
// gives; the services that the editors' assembly registers for the collection view's forms.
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

    /// <summary>The owner of a filtering form (its filter items), shown over its page.</summary>
    public interface IFilteringUIFormOwner
    {
        View CreateFilteringUIForm();
        INavigation Navigation { get; }
    }
    public interface IFilteringUIContentContainerController { void Show(); void Close(); }
    public interface IDXDisplayContainerService { IFilteringUIContentContainerController CreateController(IFilteringUIFormOwner owner); }

    /// <summary>The services that the editors' assembly registers (its registrar runs when a service is first asked for).</summary>
    public static class DynamicServices
    {
        static IDXDisplayContainerService containerService;
        static ICrudDetailFormService crudDetailFormService;
        static bool registered;
        public static IDXDisplayContainerService ContainerService { get { EnsureRegistered(); return containerService; } set => containerService = value; }
        public static ICrudDetailFormService CrudDetailFormService { get { EnsureRegistered(); return crudDetailFormService; } set => crudDetailFormService = value; }
        static void EnsureRegistered()
        {
            if (registered) return;
            registered = true;
            var registrar = Type.GetType("DevExpress.Maui.Editors.Internal.DynamicServiceRegistrar, DevExpress.Maui.Editors");
            if (registrar != null) RuntimeHelpers.RunClassConstructor(registrar.TypeHandle);
        }
    }
}
