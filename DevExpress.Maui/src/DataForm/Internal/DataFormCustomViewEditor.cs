/*
 * Hosts the MAUI view from a DataFormCustomItem inside a native DXViewContainer so the native data
 * form can show it as an editor. Configure swaps the hosted view when the item's EditorView
 * changes, releasing the old view first. ResetNativeView wraps the new view and gives it the
 * form's DataObject as its binding context, unless the view already had one set. The edited value
 * lives in the item's EditorValue: ResetEditorValueCore loads it from the item, item property
 * changes mark it as changed, and CommitEditorValue does nothing until such a change has been
 * seen.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.DataForm.Internal {
    internal class DataFormCustomViewEditor : DataFormAbstractEditorBase {
        readonly Context context;
        /// <summary>
        /// True once the item has raised a property change since the last reset; while false,
        /// CommitEditorValue skips the commit and reports success.
        /// </summary>
        bool isEditorValueBackdoorChanged;
        Microsoft.Maui.Controls.View customView;
        global::Android.Views.View nativeView;
        /// <summary>
        /// True when the hosted view's binding context was set from outside this editor; DataObject
        /// changes on the form are then not pushed to the view.
        /// </summary>
        bool isCustomViewBindingContextManualSet;
        public DataFormCustomViewEditor(Context context, DataFormView dataForm, DataFormItem item) : base(dataForm, item) {
            this.context = context;
            DataForm.PropertyChanged += DataForm_PropertyChanged;
            Item.PropertyChanged += OnEditorPropertyChanged;
        }
        public override global::Android.Views.View View { get { return nativeView; } }

        protected override string EditorValuePropertyName {
            get {
                return "EditorValue";
            }
        }
        protected override Element PropertyChangedTarget { get { return Item; } }

        /// <summary>
        /// When the form's DataObject is replaced, the new object becomes the view's binding
        /// context, but only if the view did not get its context elsewhere.
        /// </summary>
        void DataForm_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName == "DataObject") {
                if (customView != null && !isCustomViewBindingContextManualSet) {
                    customView.BindingContext = DataForm.DataObject;
                    // The assignment above raises BindingContextChanged, whose handler marks the
                    // context as manual; resetting the flag here keeps later DataObject changes
                    // flowing to the view.
                    isCustomViewBindingContextManualSet = false;
                }
            }
        }
        /// <summary>
        /// Any non-null binding context set on the view counts as manual; a null one leaves the
        /// flag unchanged.
        /// </summary>
        void CustomView_BindingContextChanged(object sender, EventArgs e) {
            if (customView?.BindingContext != null)
                isCustomViewBindingContextManualSet = true;
        }
        void ResetNativeView() {
            nativeView = null;
            if (customView != null) {
                nativeView = new DXViewContainer(context, customView, null, true);
                customView.Unfocused += OnEditorLostFocus;
                // IsSet is true only when BindingContext has a locally set value, for example from
                // XAML; in that case the form's DataObject is not assigned.
                isCustomViewBindingContextManualSet = customView.IsSet(BindableObject.BindingContextProperty);
                if (!isCustomViewBindingContextManualSet)
                    customView.BindingContext = DataForm.DataObject;
                // The handler is attached after the initial assignment, so giving the view the
                // DataObject here does not mark its context as manual.
                customView.BindingContextChanged += CustomView_BindingContextChanged;
            }
        }

        protected override void ResetEditorValueCore() {
            var customItem = Item as DataFormCustomItem;
            if (customItem != null) {
                // Copies the item's bound value into EditorValue; the flag is cleared after the
                // assignment so that a change notification raised by it does not count as an edit.
                customItem.EditorValue = Item.GetValue();
                isEditorValueBackdoorChanged = false;
            }
        }
        protected override void OnEditorPropertyChangedCore() {
            isEditorValueBackdoorChanged = true;
            base.OnEditorPropertyChangedCore();
        }
        public override bool CommitEditorValue() {
            // With no change seen since the last reset there is nothing to write back, so success
            // is reported.
            if (!isEditorValueBackdoorChanged) return true;
            return base.CommitEditorValue();
        }
        public override void Configure() {
            var customItem = Item as DataFormCustomItem;
            if (customItem != null) {
                // Reference comparison: the same view instance is kept as is, and only a different
                // instance is unwrapped and wrapped again.
                if (customView != customItem.EditorView) {
                    ReleaseCurrentEditor();
                    customView = customItem.EditorView;
                    ResetNativeView();
                }
                // Fills only an empty content description, and only when AutomationId was
                // explicitly set on the item, so a description already on the native view is kept.
                if (nativeView != null && string.IsNullOrEmpty(nativeView.ContentDescription))
                    if (Item.IsSet(Element.AutomationIdProperty))
                        nativeView.ContentDescription = customItem.AutomationId;
            }
        }
        /// <summary>
        /// Items that are not DataFormCustomItem have no EditorValue, so their bound value is read
        /// directly.
        /// </summary>
        protected override object GetEditorValue() {
            var customItem = Item as DataFormCustomItem;
            if (customItem != null) {
                return customItem.EditorValue;
            }
            return Item.GetValue();
        }
        /// <summary>
        /// Does nothing when no view is hosted; otherwise it detaches the view from its parent and
        /// from both handlers, then disposes the container and clears both fields.
        /// </summary>
        void ReleaseCurrentEditor() {
            if (this.customView != null) {
                this.customView.Parent = null;
                this.customView.Unfocused -= OnEditorLostFocus;
                this.customView.BindingContextChanged -= CustomView_BindingContextChanged;
                this.customView = null;
                var viewContainer = nativeView as DXViewContainer;
                if (viewContainer != null) {
                    viewContainer.Dispose();
                }
                nativeView = null;
            }
        }

        /// <summary>
        /// Unsubscribes from the form and the item as well as releasing the hosted view, so neither
        /// the form nor the item keeps this editor reachable through its handlers.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                DataForm.PropertyChanged -= DataForm_PropertyChanged;
                Item.PropertyChanged -= OnEditorPropertyChanged;
                ReleaseCurrentEditor();
            }
            base.Dispose(disposing);
        }
    }
}
