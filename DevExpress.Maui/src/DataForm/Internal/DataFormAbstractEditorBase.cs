/*
 * Base for data form editors that report their value to the owning DataFormView. Subclasses supply
 * the current value, a reset routine, and the element and property name whose change events signal
 * a new value. A value change or a lost focus triggers either a commit or a validation, depending
 * on the form's CommitMode and ValidationMode, and commit takes precedence. Each result is pushed
 * to EditorErrorProvider, and a reset runs with the change handler detached.
 */
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Java.Lang;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using static DevExpress.Android.Editors.DataForm.Protocols.DXDataFormPickerEditor;
using Object = Java.Lang.Object;
using AView = global::Android.Views.View;

namespace DevExpress.Maui.DataForm.Internal {
    abstract class DataFormAbstractEditorBase: DXDataFormEditorItem {
        protected DataFormItem Item { get; }
        protected DataFormView DataForm { get; }
        protected abstract object GetEditorValue();

        protected abstract void ResetEditorValueCore();
        protected abstract string EditorValuePropertyName { get; }
        protected abstract Element PropertyChangedTarget { get; }
        public DataFormAbstractEditorBase(DataFormView dataForm, DataFormItem item)
            : base((AView)null) {
            DataForm = dataForm;
            Item = item;
        }
        /// <summary>
        /// The error display is updated on success too, so a clean commit clears an earlier
        /// message; returns true only when the result has no error.
        /// </summary>
        public override bool CommitEditorValue() {
            var res = DataForm.Commit(GetEditorValue(), Item);
            EditorErrorProvider.UpdateError(res.HasError, res.ErrorMessage);
            return !res.HasError;
        }
        public sealed override bool ValidateEditorValue() {
            var res = DataForm.Validate(GetEditorValue(), Item);
            EditorErrorProvider.UpdateError(res.HasError, res.ErrorMessage);
            return !res.HasError;
        }

        protected void OnEditorPropertyChanged(object sender, PropertyChangedEventArgs e) {
            if (e.PropertyName != EditorValuePropertyName)
                return;
            OnEditorPropertyChangedCore();
        }
        /// <summary>
        /// With CommitMode set to Input the value is committed and ValidationMode is ignored;
        /// otherwise validation runs only when ValidationMode is Input.
        /// </summary>
        protected virtual void OnEditorPropertyChangedCore() {
            if (DataForm.CommitMode == CommitMode.Input)
                CommitEditorValue();
            else if (DataForm.ValidationMode == CommitMode.Input)
                ValidateEditorValue();
        }

        protected void OnEditorLostFocus(object sender, FocusEventArgs e) {
            if (DataForm.CommitMode == CommitMode.LostFocus)
                CommitEditorValue();
            else
                if (DataForm.ValidationMode == CommitMode.LostFocus)
                    ValidateEditorValue();
        }
        /// <summary>
        /// Detaching the handler keeps the reset from triggering a commit or validation; any shown
        /// error is then cleared.
        /// </summary>
        public sealed override void ResetEditorValue() {
            RunWithoutNotification(() => ResetEditorValueCore());
            EditorErrorProvider.UpdateError(false, string.Empty);
        }
        void RunWithoutNotification(Action action) {
            PropertyChangedTarget.PropertyChanged -= OnEditorPropertyChanged;
            action();
            PropertyChangedTarget.PropertyChanged += OnEditorPropertyChanged;
        }
        /// <summary>
        /// Wraps GetEditorValue afresh on every read for the Java side.
        /// </summary>
        public sealed override Object EditorWrappedValue { get { return CSObjectWrapper.Wrap(GetEditorValue()); } }

    }
}
