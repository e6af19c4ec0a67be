// Stand-in for the suite's label (DevExpress.Maui.Core.Internal.DXLabel): a MAUI Label.
namespace DevExpress.Maui.Core.Internal;

public class DXLabel : Microsoft.Maui.Controls.Label { }
