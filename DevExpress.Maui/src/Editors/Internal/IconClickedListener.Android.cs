namespace DevExpress.Maui.Editors.Internal {
#if ANDROID
	class IconClickedListener : DevExpress.Android.Editors.OnClickHandledListener {
		Action? action;
		Func<bool>? handled;
		public IconClickedListener(Action action) : base() {
			this.action = action;
		}
		public IconClickedListener(Func<bool> handled) : base() {
			this.handled = handled;
		}
		public override bool OnHandledClick(global::Android.Views.View? v) {
			if(handled != null) return handled();
			action?.Invoke();
			return false;
		}
	}
#endif
}
