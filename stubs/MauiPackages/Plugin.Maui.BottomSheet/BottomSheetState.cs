// Stands in for Plugin.Maui.BottomSheet (the sheet's states). The app's files name the state type
// as Plugin.BottomSheet.BottomSheetState; it lives there once, and the sheet's States and
// CurrentState use it.
namespace Plugin.BottomSheet;

public enum BottomSheetState
{
    Hidden,
    Summary,
    Medium,
    Large,
    Full,
    HalfExpanded,
    HalfOpened,
    PartiallyExpanded,
    Expanded,
}
