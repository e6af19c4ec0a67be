namespace ObdeVio.SheetsAndPopUps;

using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Mopups.Pages;
using CommunityToolkit.Maui.Extensions;
using ObdeVio;
using ObdeVio.Interfaces;
using ObdeVio.Models;
using ObdeVio.Popups;
using SheetsAndPopUps;
using SkiaSharp;
using Microsoft.Maui.Platform;
using ObdeVio.Services.API;
using CommunityToolkit.Maui.Views;
using ObdeVio.Constants;

[XamlFilePath("SheetsAndPopUps\\NewAddressBottomSheetTablet.xaml")]
public partial class NewAddressBottomSheetTablet : PopupPage
{
}
