using System.Runtime.CompilerServices;
using System.Timers;
using CommunityToolkit.Maui.Alerts;
using DevExpress.Maui.Controls;
using epj.RadialDial.Maui;
using Microsoft.Maui.Layouts;
using ObdeVio.Models;
using ObdeVio.Views;
using Mopups.Services;
using Mopups.Interfaces;
using PanCardView;
using ZXing.Net.Maui;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    private sealed partial class abo
    {
    }
}
