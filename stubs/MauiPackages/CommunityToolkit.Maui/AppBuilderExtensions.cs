// Stands in for the CommunityToolkit.Maui package (UseMauiCommunityToolkit). The stand-ins here
// need no handlers or services, so there is nothing to register.
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
