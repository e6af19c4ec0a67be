/*
 * Declares an empty private helper class nested in the bottom sheet.
 */
namespace ObdeVio.SheetsAndPopUps
{
    public partial class ItemViewBottomSheet : Plugin.Maui.BottomSheet.BottomSheet
    {
        private sealed partial class SheetHelper
        {
            /// <summary>
            /// Construction sets up no state.
            /// </summary>
            public SheetHelper()
            {
            }
        }
    }
}
