using System.Runtime.CompilerServices;
using ObdeVio.Entities;
using ObdeVio.FrequentlyUsed;
using ObdeVio.Services;
using ObdeVio.SheetsAndPopUps;
using Microsoft.Maui.Automation;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Networking;
using Newtonsoft.Json;
using static ObdeVio.FrequentlyUsed.SheetTypes;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
{
    private sealed partial class fx
    {
    }
}
