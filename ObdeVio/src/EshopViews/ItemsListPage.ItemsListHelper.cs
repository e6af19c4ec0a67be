using Microsoft.Maui.Controls;
namespace ObdeVio.EshopViews;
public partial class ItemsListPage : ContentPage
{
  private sealed partial class ItemsListHelper
  {
  }

}
