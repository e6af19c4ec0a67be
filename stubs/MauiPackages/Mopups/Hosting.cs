// Stands in for the Mopups package (ConfigureMopups): registers the popup service with the app.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Mopups.Interfaces;
using Mopups.Services;

namespace Mopups.Hosting;

public static class AppHostBuilderExtensions
{
    public static MauiAppBuilder ConfigureMopups(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton(MopupService.Instance);
        return builder;
    }
}
