// Stands in for the bottom-sheet plugin's state names (the app names them as Plugin.BottomSheet).
namespace Plugin.BottomSheet;

public enum BottomSheetState { Medium, Large, Summary, HalfOpened, HalfExpanded, PartiallyExpanded, Expanded, Full, Hidden }
