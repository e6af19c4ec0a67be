/*
 * Maps the three drop-down show modes to picker modes.
 */
using DevExpress.Maui.Core;
namespace DevExpress.Maui.Editors.Internal {
    internal static class DropDownShowModeHelper {
        public static PickerShowMode? ToPickerShowMode(this DropDownShowMode mode) {
            switch (mode) {
                case DropDownShowMode.Page: return PickerShowMode.Page;
                case DropDownShowMode.Popup: return PickerShowMode.Popup;
                case DropDownShowMode.BottomSheet: return PickerShowMode.BottomSheet;
                // Any other value yields null.
                default: return null;
            }
        }
    }
}
