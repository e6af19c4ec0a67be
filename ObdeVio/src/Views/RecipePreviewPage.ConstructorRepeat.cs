/*
 * Parameterless constructor for the page that builds its XAML-defined layout by calling
 * InitializeComponent.
 */
using ObdeVio.Helpers;
using ObdeVio.ViewModels;

namespace ObdeVio.Views;

public partial class RecipePreviewPage : ContentPage
{
    public RecipePreviewPage()
    {
        InitializeComponent();
    }
}
