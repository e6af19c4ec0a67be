/*
 * Base for data form editors that take the item's InnerEditor, a MAUI view of type
 * TVirtualControl, and host it in a native DXViewContainer. Subclasses name the bindable property
 * that holds the value. Values move from the item into the editor in ResetEditorValueCore and are
 * read back in GetEditorValue. The constructor subscribes to the view's focus loss and property
 * changes; Dispose removes those subscriptions, detaches the view and disposes the container.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;
using Element = Microsoft.Maui.Controls.Element;
using EditBase = DevExpress.Android.Editors.EditBase;

namespace DevExpress.Maui.DataForm.Internal {
    internal abstract class DataFormEditorBase<TVirtualControl> : DataFormAbstractEditorBase where TVirtualControl : Microsoft.Maui.Controls.View {
        protected readonly DXViewContainer viewContainer;
        protected abstract BindableProperty EditorValueProperty { get; }
        public override global::Android.Views.View View { get { return viewContainer; } }

        /// <summary>
        /// Null when InnerEditor is missing or is not a TVirtualControl; in that case no container
        /// is created and View returns null.
        /// </summary>
        public TVirtualControl Element { get; }
        public override EditBase Edit {
            get {
                // Prefers the native editor inside the container when it is an EditBase, and falls
                // back to the base's editor otherwise.
                var editor = viewContainer.PlatformView as EditBase;
                if (editor != null) {
                    return editor;
                }
                return base.Edit;
            }
        }

        public DataFormEditorBase(Context context, DataFormView dataForm, DataFormItem dataFormItem) : base(dataForm, dataFormItem) {
            Element = CreateEditor();
            if (Element != null) {
                viewContainer = new DXViewContainer(context, Element, null, true);
                Element.Unfocused += OnEditorLostFocus;
                Element.PropertyChanged += OnEditorPropertyChanged;
            }
        }
        protected override void ResetEditorValueCore() {
            Element.SetValue(EditorValueProperty, Item.GetValue());
        }

        public override void Configure() {
            Item.ConfigureEditor(Element);
            // Copies the automation id onto the native view after the item has configured the
            // editor, so an id set during configuration is included.
            if (View != null)
                View.ContentDescription = Element.AutomationId;
            // Runs last so that subclasses see the editor as the item configured it.
            ConfigureEditor();
        }
        protected override object GetEditorValue() {
            return Element.GetValue(EditorValueProperty);
        }

        protected TVirtualControl CreateEditor() {
            return Item.InnerEditor as TVirtualControl;
        }
        protected override string EditorValuePropertyName { get { return EditorValueProperty.PropertyName; } }
        protected override Element PropertyChangedTarget { get { return Element; } }
        protected virtual void ConfigureEditor() {
        }

        /// <summary>
        /// Clearing EditorErrorProvider and setting Parent to null release the links that tie this
        /// editor to the inner view and its error display.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (Element != null) {
                    Element.Unfocused -= OnEditorLostFocus;
                    Element.PropertyChanged -= OnEditorPropertyChanged;
                    Element.Parent = null;
                }
                EditorErrorProvider = null;
                viewContainer?.Dispose();

            }
            base.Dispose(disposing);
        }
    }
}
