// Stands in for the CommunityToolkit.Maui package: its XAML namespace, as the app's XAML names it.
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]
