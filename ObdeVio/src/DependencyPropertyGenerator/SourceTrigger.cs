// ReSharper disable once CheckNamespace
namespace DependencyPropertyGenerator;

internal enum SourceTrigger
{
    Default,
    PropertyChanged,
    LostFocus,
    Explicit
}
