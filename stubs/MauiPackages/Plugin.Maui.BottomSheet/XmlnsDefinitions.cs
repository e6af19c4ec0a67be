// Stands in for Plugin.Maui.BottomSheet: its XAML namespaces, as the app's XAML names them.
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://pluginmauibottomsheet.com", "Plugin.Maui.BottomSheet")]
[assembly: XmlnsDefinition("http://pluginmauibottomsheet.com/platformconfiguration/android", "Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific")]
