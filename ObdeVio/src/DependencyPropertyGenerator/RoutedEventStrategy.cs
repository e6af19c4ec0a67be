// ReSharper disable once CheckNamespace
namespace DependencyPropertyGenerator;

internal enum RoutedEventStrategy
{
    Tunnel,
    Bubble,
    Direct
}
