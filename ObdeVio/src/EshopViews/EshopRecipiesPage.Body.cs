/*
 * Builds in code a header card with a back button over a recipe list bound to the view model's
 * Recipes. Recipes for the group passed in are loaded once, on the first appearance. The item
 * template is a nested RecipeTemplate that holds this page in root, and ToRecipe opens a recipe
 * from the tapped RecipeViewModel.
 */
using ObdeVio.Data;
using ObdeVio.Converters;
using ObdeVio.CustomControls;
using ObdeVio.ViewModels;
using ObdeVio.Views;

namespace ObdeVio.EshopViews;

/// <summary>The recipes (the menus' entry, a push's "chef", a carousel's recipes group link): a group's recipes, or all when the group is empty;
/// each opens RecipePreviewPage.</summary>
public partial class EshopRecipiesPage : ContentPage
{
	readonly RecipesViewModel bin = new RecipesViewModel();
	readonly string group;
	bool loaded;

	public EshopRecipiesPage(string id)
	{
		group = id;
		AppConstants.StatusBarService.ApplyStatusBarBehavior(this);
		Shell.SetNavBarIsVisible(this, false);
		BackgroundColor = Colors.White;
		Title = "Συνταγές";
		// The template's bindings can use this converter under the key "esNOT".
		Resources = new ResourceDictionary { { "esNOT", new ESNotConverter() } };
		BindingContext = bin;
		var header = new HeaderCard { TitleHeaderText = Title, IsBackButtonVisible = true, ZIndex = 1 };
		header.OnBackPressedEvent += async (s, e) => await Shell.Current.Navigation.PopAsync();
		// The top margin of 100 keeps the list clear of the header, which shares the Grid cell and
		// is drawn above it through ZIndex 1.
		var list = new CollectionView { Margin = new Thickness(0, 100, 0, 0), EmptyView = "Δεν βρέθηκαν συνταγές", ItemTemplate = new DataTemplate(new RecipeTemplate { root = this }.LoadDataTemplate) };
		list.SetBinding(ItemsView.ItemsSourceProperty, "Recipes");
		Content = new Grid { Children = { header, list } };
	}

	public EshopRecipiesPage() : this("") { }

	protected override async void OnAppearing()
	{
		base.OnAppearing();
		// Coming back from a recipe keeps the loaded list rather than loading it again.
		if (loaded) return;
		loaded = true;
		await bin.LoadRecipes(group);
	}

	/// <summary>
	/// The tap's parameter must be a RecipeViewModel; anything else throws on the cast.
	/// </summary>
	async void ToRecipe(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PushAsync(new RecipePreviewPage(((RecipeViewModel)e.Parameter).ItemCode));

	private sealed partial class RecipeTemplate { internal EshopRecipiesPage root; }
}
