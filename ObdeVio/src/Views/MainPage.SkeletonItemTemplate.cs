/*
 * Builds placeholder item templates whose busy flag follows the page view model's IsBusy, so
 * skeleton items show while loading.
 */
using ObdeVio.ViewModels;
using ObdeVio.CustomControls;
using FFImageLoading.Maui;

namespace ObdeVio.Views;

public partial class MainPage : ContentPage
{
    private DataTemplate CreateSkeletonItemTemplate()
    {
        return new DataTemplate(() =>
        {
            var skeletonItemView = new SkeletonItemView();
            // Resolved through the ancestor MainPage's BindingContext, since each item's own
            // context is its data item.
            skeletonItemView.SetBinding(
                SkeletonItemView.IsSkeletonBusyProperty,
                new Binding(
                    "BindingContext.IsBusy",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(MainPage))));
            return skeletonItemView;
        });
    }
}
