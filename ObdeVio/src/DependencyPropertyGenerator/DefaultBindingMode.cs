// ReSharper disable once CheckNamespace
namespace DependencyPropertyGenerator;

internal enum DefaultBindingMode
{
    TwoWay,
    OneWay,
    OneTime,
    OneWayToSource,
    Default
}
