#if ANDROID
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Popupmanagers;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Internal {
	public abstract class ItemsEditBaseHandler<TVirtualView, TPlatformView> : EditBaseHandler<TVirtualView, TPlatformView>
		where TVirtualView : ItemsEditBase
		where TPlatformView : DevExpress.Android.Editors.ItemsEditBase {
		protected VisualElement? CustomInternalEditor { get; set; }
		protected global::Android.Views.View? NativeCustomInternalEditor { get; set; }
		protected ICollectionViewOwner CollectionViewOwner { get; private set; }
		protected override void Setup(TPlatformView platformView) {
			base.Setup(platformView);
			CollectionViewOwner = GetCollectionViewOwnerWrapper(Element, MauiContext);
			platformView.CollectionViewOwner = this.CollectionViewOwner;
		}
		protected abstract ICollectionViewOwner GetCollectionViewOwnerWrapper(TVirtualView element, IMauiContext context);
		protected override void ConnectHandler(TPlatformView platformView) {
			base.ConnectHandler(platformView);
			Element.SelectionChanged += OnSelectionChanged;
		}
		protected override void DisconnectHandler(TPlatformView platformView) {
			platformView.CollectionViewOwner = null;
			Element.SelectionChanged -= OnSelectionChanged;
			base.DisconnectHandler(platformView);
		}
		public override void UpdateValue(string property) {
			switch(property) {
				case nameof(ItemsEditBase.ItemTemplate):
					OnItemTemplateChanged(); break;
				case nameof(ItemsEditBase.KeepFocusOnItemSelection):
					UpdateKeepFocusOnItemSelection();
					break;
				case nameof(ItemsEditBase.Keyboard):
					UpdateKeyboard();
					break;
				case nameof(ItemsEditBase.IsSpellCheckEnabled):
					UpdateSpellCheck();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		protected override void UpdateAll() {
			base.UpdateAll();
			UpdateKeyboard();
			UpdateSpellCheck();
			UpdateKeepFocusOnItemSelection();
			VirtualView.UpdateCollectionViewAppearance();
		}
		protected virtual void OnItemTemplateChanged() {
			Element.UpdateCollectionViewItemTemplate(false);
		}
		protected virtual void OnSelectionChanged(object sender, EventArgs e) {
			UpdateClearIconVisibility();
		}
		protected void UpdateClearIconVisibility() {
			if(IsPlatformViewDisposed()) return;
			bool isClearIconVisible = Element.ActualAppearance.ClearIconVisibility == DevExpress.Maui.Core.IconVisibility.Always ||
				Element.ActualAppearance.ClearIconVisibility == DevExpress.Maui.Core.IconVisibility.Auto && CollectionViewOwner.HasValue;
			if(Control?.ClearImage?.Drawable != null) {
				Control.ClearImage.Visibility = isClearIconVisible ? global::Android.Views.ViewStates.Visible : global::Android.Views.ViewStates.Gone;
			}
			Control.ClearImage.Enabled = Control.Enabled && CollectionViewOwner.HasValue;
		}
		void UpdateKeepFocusOnItemSelection() {
			if(IsPlatformViewDisposed()) return;
			Control.KeepFocusOnItemSelection = Element.KeepFocusOnItemSelection;
		}
		void UpdateKeyboard() {
			if(IsPlatformViewDisposed()) return;
			Control.InputType = Element.Keyboard.ToInputType();
		}
		void UpdateSpellCheck() {
			if(!TryGetPlatformView(out var platformView)) return;
			((DevExpress.Android.Editors.TextEditBase)platformView).SpellCheckEnabled = Element.IsSpellCheckEnabled;
		}
	}
}
#endif
