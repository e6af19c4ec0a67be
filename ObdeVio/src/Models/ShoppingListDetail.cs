using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>An item of a shopping list (L:GetListDetails/, L:UpdateListItem/): picked and deleted flags are bound by ShoppingListDetailsPage.</summary>
public class ShoppingListDetail : BaseViewModel
{
    bool ifPicked, ifDeleted;
    string itemDescr;
    public int Id { get; set; }
    public int DetId { get; set; }
    public string ItemDescr { get => itemDescr; set { if (itemDescr != value) { itemDescr = value; OnPropertyChanged(); } } }
    public bool IfPicked { get => ifPicked; set { if (ifPicked != value) { ifPicked = value; OnPropertyChanged(); } } }
    public bool IfDeleted { get => ifDeleted; set { if (ifDeleted != value) { ifDeleted = value; OnPropertyChanged(); } } }
}

/// <summary>An entry of ShoppingListDetailsViewModel.ShoppingListItems.</summary>
public class ShoppingListDetails
{
}
