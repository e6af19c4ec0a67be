/*
 * Keeps one item template for the pop-up's selection lists, where each created item shows as
 * padded black text bound to the item itself.
 */
using Android.Content;
using Android.Gms.Tasks;
using Android.Webkit;
using Java.Lang;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.DataContracts;
using Mopups.Services;
using Newtonsoft.Json;
using SkiaSharp.Extended.UI.Controls;
using Java.Interop;
using System.Net.Http;
using static ObdeVio.Helper;
using static Microsoft.Maui.ApplicationModel.Permissions;
namespace ObdeVio.SheetsAndPopUps
{
  	public partial class NewAddressBottomSheetTablet : Mopups.Pages.PopupPage
	{
  
        /// <summary>
        /// The factory runs for each item shown, so every entry gets its own label.
        /// </summary>
        readonly DataTemplate LoadDataTemplate = new(() =>
        {
          var label = new Label()
          {
            TextColor = Microsoft.Maui.Graphics.Colors.Black,
            Padding = new Thickness(10, 5, 10, 5),
            FontSize = 16
          };
          // Binding to "." uses the item itself as the text source.
          label.SetBinding(Label.TextProperty, ".");
          return label;
        });
    }
}
