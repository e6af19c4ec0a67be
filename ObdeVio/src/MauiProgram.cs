/*
 * Builds the MAUI app. It registers the UI, toolkit, popup and barcode libraries and the icon and
 * text fonts, and puts the two push-notification services in dependency injection. It also sets
 * the Android status-bar, screen-security, update and calendar services as static fields of
 * AppConstants before the app is built.
 */
using CommunityToolkit.Maui;
using DevExpress.Maui;
using Evsanix.DataCapture.Barcode;
using Microsoft.Extensions.DependencyInjection;
using Mopups.Hosting;
using ObdeVio.Data;
using ObdeVio.Interfaces;
using ObdeVio.Platforms.Android;

namespace ObdeVio;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseDevExpress()
            .UseMauiCommunityToolkit()
            .ConfigureMopups()
            .UseEvsanixBarcode(b => b.AddBarcodeArView().AddBarcodeCountView().AddBarcodeFindView().AddBarcodePickView().AddSparkScanView())
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("fa-solid-900.ttf", "Fasolid900");
                fonts.AddFont("fa-regular-400.ttf", "Faregular400");
                fonts.AddFont("fa-light-300.ttf", "FaLight300");
                fonts.AddFont("fa-sharp-solid-900.ttf", "FaSharp900");
                fonts.AddFont("fa-brands-400.ttf", "FaBrands400");
                fonts.AddFont("NeoSansProGrkBold.ttf", "NeoSansProGrkBold");
            });

        // Both are singletons, so NotificationRegistrationService receives the same
        // DeviceInstallationService instance, and with it the same Token, as any other consumer of
        // that interface.
        builder.Services.AddSingleton<IDeviceInstallationService, DeviceInstallationService>();
        builder.Services.AddSingleton<INotificationRegistrationService, NotificationRegistrationService>();

        // These four are created directly rather than through the container, so code reaches them
        // through AppConstants instead of having them injected.
        AppConstants.StatusBarService = new StatusBarService();
        AppConstants.ScreenSecurity = new ScreenSecurity();
        AppConstants.InAppUpdateService = new InAppUpdateService();
        AppConstants.CalendarService = new CalendarService();

        return builder.Build();
    }
}
