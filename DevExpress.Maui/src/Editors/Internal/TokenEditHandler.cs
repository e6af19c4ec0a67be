/*
 * Adapts the combo-box handler for a token editor. The native combo box is created with
 * multiselection, a token-specific collection-view wrapper supplies the items, and the element's
 * Chips view is hosted as the native custom internal editor. Filter text typed in the native view
 * is copied into the chip group's inner text editor before the base filter handling runs.
 */
using Android.Graphics.Drawables;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.Popupmanagers;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui;

namespace DevExpress.Maui.Editors.Internal {
    public class TokenEditHandler : ComboBoxEditBaseHandler<TokenEdit> {

        protected override DevExpress.Android.Editors.ComboBoxEdit CreateNativeView() {
            var nativeEditor = base.CreateNativeView();
            nativeEditor.AllowMultiselection = true;
            return nativeEditor;
        }
        protected override ICollectionViewOwner GetCollectionViewOwnerWrapper(TokenEdit element, IMauiContext context) {
            return new TokenEditCollectionViewOwnerWrapper(element, context);
        }
        public override void UpdateValue(string property) {
            // A new Chips value rebuilds the hosted internal editor; every other property goes to
            // the base handler.
            if(property == "Chips")
                UpdateCustomInternalEditor();
            else
                base.UpdateValue(property);
        }
        protected override void UpdateAll() {
            base.UpdateAll();
            UpdateCustomInternalEditor();
        }
        protected override void OnFilterTextChanged(object sender, DevExpress.Android.Editors.ComboBoxEdit.FilterTextChangedEventArgs e) {
            // The copy runs through the element's PropertyLocker, and only when Chips is an
            // InputChipGroup.
            Element.PropertyLocker.DoLockedActionIfNotLocked(() => {
                if(Element.Chips is InputChipGroup inputChipGroup) {
                    MauiReflection.Element.SetValueFromRenderer(inputChipGroup.InnerEditor, TextEdit.TextProperty, e.FilterText.ToString());
                }
            });
            base.OnFilterTextChanged(sender, e);
        }
        void UpdateCustomInternalEditor() {
            if(IsPlatformViewDisposed())
                return;

            // The chips view is parented to the element, and each call wraps it in a new native
            // container that replaces the native custom internal editor.
            CustomInternalEditor = Element.Chips;
            CustomInternalEditor.Parent = Element;
            NativeCustomInternalEditor = new Core.Internal.DXViewContainer(Context, Element.Chips, null, true);
            Control.CustomInternalEditor = NativeCustomInternalEditor;
        }
    }
}
