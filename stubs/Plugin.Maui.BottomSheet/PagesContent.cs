// Stands in for the sheet navigation service's NavigateToAsync in the form the shopping list page calls it
// (its last argument named onActivated: run on the sheet once it is shown).
namespace Plugin.BottomSheet
{
	public static class BottomSheetNavigationContentExtensions
	{
		public static Task NavigateToAsync(this Plugin.Maui.BottomSheet.Navigation.IBottomSheetNavigationService service, Plugin.Maui.BottomSheet.IBottomSheet sheet, object viewModel = null,
			Plugin.Maui.BottomSheet.Navigation.IBottomSheetNavigationParameters parameters = null, Action<Plugin.Maui.BottomSheet.IBottomSheet> onActivated = null) =>
			service.NavigateToAsync(sheet, viewModel, parameters, onActivated);
	}
}
