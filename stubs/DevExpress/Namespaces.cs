// Stand-in for the suite's namespaces that the app imports but uses nothing from (Data, DataGrid, Scheduler, Utils…):
// one internal marker type each so that the namespace exists.
namespace DevExpress.Maui.Data { internal static class NamespaceMarker { } }
namespace DevExpress.Maui.DataGrid { internal static class NamespaceMarker { } }
namespace DevExpress.Maui.Scheduler { internal static class NamespaceMarker { } }
namespace DevExpress.Maui.Scheduler.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Maui.Core.Native { internal static class NamespaceMarker { } }
namespace DevExpress.Maui.Controls.Internal { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
