using DevExpress.Maui.Core;
using ObdeVio.Models;
using ObdeVio.ViewModels;
using DevExpress.Maui.Controls;
using static System.Net.Mime.MediaTypeNames;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.CustomControls;
using SkiaSharp.Extended.UI.Controls;
using The49.Maui.ContextMenu;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using Color = Microsoft.Maui.Graphics.Color;
using CornerRadius = Microsoft.Maui.CornerRadius;
using AlohaKit.Animations;
using AlohaKit.Animations.Base;
using CommunityToolkit.Maui.Converters;
using ObdeVio.Converters;
using ZXing.Net.Maui;
using epj.RadialDial.Maui;
using The49.Maui.ContextMenu;
using d = The49.Maui.ContextMenu;
using Microsoft.Maui.Layouts;
using ObdeVio.Models.Google_Gemini_Models;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListPage : ContentPage
{


#pragma warning restore CS8618 // Ένα πεδίο δεν έχει οριστεί. Δοκιμάστε να δηλώσετε το πεδίο ως μηδενικό.
}
