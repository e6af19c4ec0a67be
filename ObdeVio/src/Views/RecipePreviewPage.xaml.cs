using CommunityToolkit.Maui.Behaviors;
using ObdeVio.Converters;
using ObdeVio.Models;
using ObdeVio.Services;
using ObdeVio.ViewModels;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Font = Microsoft.Maui.Font;



#if ANDROID
using ObdeVio.Platforms.Android;
using AndroidX.AppCompat.App;
using Android.Widget;

namespace ObdeVio.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class RecipePreviewPage : ContentPage
{


    public RecipePreviewPage()
	{
		InitializeComponent();
        BindingContext = new RecipesViewModel();
        customDisplayAlert.IsVisible = false;
        ScrollRecipe.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
        ScrollRecipe.VerticalScrollBarVisibility = ScrollBarVisibility.Never;
        ChangeTabStyle();
    }
    [Obsolete]
    public void ChangeTabStyle(int type = 0)
    {
        switch (type)
        {
            case 1:
                IgredientsToggle.BackgroundColor = Colors.White;
                ExecutionToggle.BackgroundColor = Color.FromArgb("#118c4c");
                ExecutionToggle.TextColor = Colors.White;
                IgredientsToggle.TextColor = Colors.Black;
                IngredientsSource.IsVisible = false;
                ExecutionSource.IsVisible = true;
                break;
            default:

                IgredientsToggle.BackgroundColor = Color.FromArgb("#118c4c");
                ExecutionToggle.BackgroundColor = Colors.White;
                ExecutionToggle.TextColor = Colors.Black;
                IgredientsToggle.TextColor = Colors.White;
                ExecutionSource.IsVisible = false;
                IngredientsSource.IsVisible = true;
                break;
        }

    }
    private void DXToggleButton_Clicked(object? sender, EventArgs e) => ChangeTabStyle(((DevExpress.Maui.Core.DXButton)sender).StyleId == "IgredientsToggle" ? 0 : 1);
    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
        base.OnNavigatedTo(args);
    }
    protected override bool OnBackButtonPressed()
    {
        OnBackPressed();
        return true;
    }
    private void OnBackPressed(object? sender, EventArgs e)
    {
        FilesDataService.MapPositionX = 0;
        FilesDataService.MapPositionY = 0;
        Navigation.PopAsync();
    }
    private void OnBackPressed()
    {
        FilesDataService.MapPositionX = 0;
        FilesDataService.MapPositionY = 0;
        Navigation.PopAsync();
    }
    private async void AddAllToBasket(object? sender, EventArgs e)
    {
            await ((RecipesViewModel)BindingContext).AddRecipeToBasket();
    }

    readonly string recipeId;

    public RecipePreviewPage(string id) : this()
    {
        recipeId = id;
        BindableLayout.SetItemTemplate(ExecutionSource, CreateRecipeStepTemplate());
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        var bin = (RecipesViewModel)BindingContext;
        if (bin.Recipe == null && !string.IsNullOrEmpty(recipeId))
            await bin.LoadRecipe(recipeId);
    }

    private void IngredientChecked(object sender, TappedEventArgs e)
    {
        if (e.Parameter is Ingredient ingredient && !ingredient.ExistsInBasket)
            ingredient.Checked = !ingredient.Checked;
    }

    private void ExecutionTapped(object sender, TappedEventArgs e)
    {
        if (e.Parameter is RecipeStep step)
            step.IsDone = !step.IsDone;
    }

}
#endif
