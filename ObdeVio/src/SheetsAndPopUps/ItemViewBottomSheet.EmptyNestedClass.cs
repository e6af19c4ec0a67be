using System.Runtime.CompilerServices;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    private sealed partial class fx
    {
    }
}
