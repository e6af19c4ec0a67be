/*
 * Supplies the Android native view for templated items. Each MAUI VisualElement passed to
 * GetNativeView is hosted in a new DXViewContainer built with the stored Context.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using global::Android.Content;
	using View = global::Android.Views.View;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors.Internal;
	using Microsoft.Maui.Controls;

	class TemplatedViewProvider : TemplatedViewProviderBase<View> {
		readonly Context context;
		public TemplatedViewProvider(Element parent, DataTemplate template, bool isContent, Context context) : base(parent, template, isContent) {
			this.context = context;
		}
		protected override View GetNativeView(VisualElement view) {
			return new DXViewContainer(context, view, null, true);
		}
	}
}
