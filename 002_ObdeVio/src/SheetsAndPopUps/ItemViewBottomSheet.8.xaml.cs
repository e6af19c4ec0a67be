using Plugin.Maui.BottomSheet;

namespace ObdeVio.SheetsAndPopUps;

public partial class ItemViewBottomSheet : BottomSheet
{
}
