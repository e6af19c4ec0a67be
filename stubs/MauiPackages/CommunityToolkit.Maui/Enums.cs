// Stands in for the CommunityToolkit.Maui package (ToastDuration, StatusBarStyle).
namespace CommunityToolkit.Maui.Core;

public enum ToastDuration
{
    Short,
    Long,
}

public enum StatusBarStyle
{
    Default,
    LightContent,
}
