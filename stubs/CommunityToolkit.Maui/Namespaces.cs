// Stands in for the CommunityToolkit.Maui namespaces that the app imports but uses nothing from:
// each holds a marker so the imports resolve.
[assembly: XmlnsDefinition("http://schemas.microsoft.com/dotnet/2022/maui/toolkit", "CommunityToolkit.Maui.Behaviors")]

namespace CommunityToolkit.Maui.Animations { static class Marker { } }
namespace CommunityToolkit.Maui.Converters { static class Marker { } }
namespace CommunityToolkit.Maui.Extensions { static class Marker { } }
namespace CommunityToolkit.Maui.Layouts { static class Marker { } }
namespace CommunityToolkit.Maui.Views { static class Marker { } }
namespace CommunityToolkit.Maui.Core.Platform { static class Marker { } }
namespace CommunityToolkit.Maui.Core.Primitives { static class Marker { } }
namespace CommunityToolkit.Maui.Core.Views { static class Marker { } }
