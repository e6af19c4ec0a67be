/*
 * Subclasses the generated Android resource designer class without adding members.
 */
namespace DevExpress.Maui.Editors {
	public class Resource : _Microsoft.Android.Resource.Designer.Resource {
	}
}
#pragma warning restore IDE0141
