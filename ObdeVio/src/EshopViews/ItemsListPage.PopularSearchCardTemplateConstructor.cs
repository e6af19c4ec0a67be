using ObdeVio.Models;
using System.ComponentModel;    // Για INotifyPropertyChanged
using static Microsoft.Maui.ApplicationModel.Permissions;
using Microsoft.Maui.Storage;
using System;
using System.Text.Json;
using System.Net.Http;          // Για HTTP
using System.Text;              //  Για Encoding
using System.Threading.Tasks;   // Για async/await
using System.Text.Json.Serialization; // Για [JsonPropertyName(...)]
using System.Reflection; // Για Assembly
using CommunityToolkit.Maui.Views;
using static ObdeVio.MruPage;
using static ObdeVio.Setup;
using DevExpress.Maui.CollectionView;     // CollectionView events
using DevExpress.Maui.Editors;     // Editors events
namespace ObdeVio.EshopViews;
public partial class ItemsListPage : ContentPage
{        
	private sealed partial class PopularSearchCardTemplate
	{
		public PopularSearchCardTemplate()
		{
		}
	}
}
