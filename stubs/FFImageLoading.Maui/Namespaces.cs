// Stands in for the FFImageLoading namespaces that the app imports but uses nothing from:
// each holds a marker so the imports resolve.
namespace FFImageLoading.Transformations { static class Marker { } }
namespace FFImageLoading.Views { static class Marker { } }
namespace FFImageLoading.Maui.Platform { static class Marker { } }
