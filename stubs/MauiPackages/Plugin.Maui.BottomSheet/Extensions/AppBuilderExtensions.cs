// Stands in for Plugin.Maui.BottomSheet (UseBottomSheet): registers the sheet navigation service.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Plugin.Maui.BottomSheet.Navigation;

namespace Plugin.Maui.BottomSheet.Extensions;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseBottomSheet(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<IBottomSheetNavigationService>(BottomSheetNavigationService.Default);
        return builder;
    }
}
