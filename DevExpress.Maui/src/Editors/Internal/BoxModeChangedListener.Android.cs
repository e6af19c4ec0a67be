/*
 * Converts native margin changes from pixels to device-independent units and stores them in the
 * editor's BoxMargin, skipping the update once the weakly held editor or context is gone.
 */
namespace DevExpress.Maui.Editors.Internal {
	class BoxModeChangedListener : DevExpress.Android.Editors.Layout.OnBoxMarginChangedListener {
		WeakReference<EditBase> weakEditor;
		WeakReference<global::Android.Content.Context> weakContext;
		public BoxModeChangedListener(WeakReference<EditBase> editor, WeakReference<global::Android.Content.Context> context) {
			weakEditor = editor;
			weakContext = context;
		}
		public override void OnChange(global::Android.Graphics.Rect margin) {
			if(weakEditor.TryGetTarget(out var editor) && weakContext.TryGetTarget(out var context)) {
				float density = context.Resources!.DisplayMetrics!.Density;
				// Dividing by density and adding 0.5 before truncating rounds to nearest: 15 px at
				// density 2.0 gives 7.5 + 0.5, so 8.
				editor.BoxMargin = new Thickness((int)((margin!.Left / density) + 0.5f), (int)((margin.Top / density) + 0.5f), (int)((margin.Right / density) + 0.5f), (int)((margin.Bottom / density) + 0.5f));
			}
		}
	}

}
