using System.Collections.ObjectModel;
using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>A customer's shopping lists as L:GetListDetails/ and L:UpdateListItem/ send and answer them (read with System.Text.Json: exact names);
/// ShoppingListPage binds HeaderList and Header (the list being edited).</summary>
public class CustomesListModel : BaseViewModel
{
    public string Token { get; set; }
    public bool IfServiceOk { get; set; }
    public string ServiceResponse { get; set; }
    public ShoppingListHeader Header { get; set; } = new ShoppingListHeader();
    public ObservableCollection<ShoppingListHeader> HeaderList { get; set; } = new ObservableCollection<ShoppingListHeader>();
}

/// <summary>One shopping list: its name, icon and items.</summary>
public class ShoppingListHeader : BaseViewModel
{
    string listname;
    public int Id { get; set; }
    public string Listname { get => listname; set { if (listname != value) { listname = value; OnPropertyChanged(); } } }
    public bool IfDeleted { get; set; }
    public List<ShoppingListDetail> Details { get; set; } = new List<ShoppingListDetail>();
    public ObservableCollection<ShoppingListEditModel> ShoppingListEditModels { get; set; } = new ObservableCollection<ShoppingListEditModel>();
}

/// <summary>An icon offered for a list in ShoppingListPage's edit popup.</summary>
public class ShoppingListEditModel : BaseViewModel
{
    bool isSelectedIcon;
    public string CustomisationImage { get; set; }
    public bool IsSelectedIcon { get => isSelectedIcon; set { if (isSelectedIcon != value) { isSelectedIcon = value; OnPropertyChanged(); } } }
}
