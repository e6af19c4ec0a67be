using Microsoft.Maui.Controls;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;

namespace ObdeVio.EshopViews
{
    public partial class ItemsListPage : ContentPage
    {
        private sealed partial class ItemCardTemplate { }
    }
}
