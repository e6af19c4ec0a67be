/*
 * Android handler that keeps a ComboBoxEdit's platform control in step with its bindable
 * properties. UpdateValue reacts to one changed property name and passes unknown names to the base
 * handler, while UpdateAll pushes the full state at once. Each update method except
 * UpdateCustomInternalEditorBindingContext returns early once the platform view is disposed. A
 * templated custom editor is built from SelectedItem and stored as both a native view and a MAUI
 * view, and later SelectedItem changes re-bind it or rebuild it.
 */
#nullable enable
namespace DevExpress.Maui.Editors.Internal;

using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.CollectionView;
using A = global::Android;
using AAndroid = global::Android.Views;

public class ComboBoxEditHandler : ComboBoxEditBaseHandler<ComboBoxEdit> {
    protected override bool RequiresInputModeChange => true;
    #region UpdateValue
    public override void UpdateValue(string property) {
        if(IsPlatformViewDisposed()) {
            return;
        }
        switch(property) {
            // The show mode decides the content container, filtering and filter state, so all
            // three are refreshed together.
            case nameof(Element.PickerShowMode):
                UpdateContentDisplayMode();
                UpdatePerformFiltering();
                UpdateFilterEnabled();
                break;
            case nameof(Element.SelectedItem):
                // The existing editor is re-bound first. It is rebuilt only when its template
                // depends on data, and the display text is then refreshed.
                UpdateCustomInternalEditorBindingContext();
                if(Element.IsCustomEditorTemplateDependentOnData()) {
                    UpdateCustomInternalEditor();
                }
                UpdateDisplayText();
                break;
            case nameof(Element.IsDropDownOpen):
                // With an empty item present, SelectedItem is reset to null on every toggle of
                // IsDropDownOpen, whether the list opens or closes.
                if(Element is {HasEmptyItem:true}) {
                    Element.SetValueFromRenderer(ComboBoxEdit.SelectedItemProperty, null);
                }
                UpdateDropDownOpen();
                break;
            case nameof(Element.DisplayItemTemplate):
            case nameof(Element.UseItemTemplateAsDisplayItemTemplate):
                UpdateCustomInternalEditor();
                break;
            default:
                base.UpdateValue(property);
                break;
        }
    }
    protected override void UpdateAll() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        base.UpdateAll();
        UpdateCustomInternalEditor();
        UpdateContentDisplayMode();
        // Drop-down state is pushed only when the property was explicitly set, so a default value
        // does not open or close the list.
        if(Element.IsSet(ComboBoxEdit.IsDropDownOpenProperty)) {
            UpdateDropDownOpen();
        }
    }
    void UpdateContentDisplayMode() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        // Any show mode other than DropDown gets a container controller; DropDown clears it to
        // null.
        Control.ContentContainerController = Element.PickerShowMode != DropDownShowMode.DropDown ? new ComboBoxContentContainerController(Element) : null;
    }
    protected override void UpdateDisabledIconsColor() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        base.UpdateDisabledIconsColor();
        Control.DisabledDropDownIconColor = (int)ActualAppearance.DisabledIconColor.ToAndroidIconColorDX();
    }
    protected override ADX.Editors.Popupmanagers.ICollectionViewOwner GetCollectionViewOwnerWrapper(ComboBoxEdit element, IMauiContext context) {
        return new ComboBoxCollectionViewOwnerWrapper(element, context);
    }
    //CustomEditor
    object? GetBindingContextForCustomEditor() => Element.SelectedItem;
    /// <summary>
    /// Builds a native view from the actual template with SelectedItem as its binding context and
    /// keeps its MAUI counterpart. A null template clears both views.
    /// </summary>
    void UpdateCustomInternalEditor() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        var template = Element.GetActualCustomInternalEditorTemplate();
        if(template != null) {
            var provider = new TemplatedViewProvider(Element, template, true, Context);
            NativeCustomInternalEditor = provider.RequestView(GetBindingContextForCustomEditor());
            provider.EnableView(NativeCustomInternalEditor);
            CustomInternalEditor = provider.GetXamarinViewByNative(NativeCustomInternalEditor);
        } else {
            NativeCustomInternalEditor = null;
            CustomInternalEditor = null;
        }
        // The control is reassigned and the element asked to re-measure only when the native
        // editor differs from the current one.
        if(Control.CustomInternalEditor != NativeCustomInternalEditor) {
            Control.CustomInternalEditor = NativeCustomInternalEditor;
            Element.PlatformSizeChanged();
        }
    }
    void UpdateDisplayText() {
        if(IsPlatformViewDisposed()) {
            return;
        }
        // The control is told about the new selection before the display text is read back from
        // it, so the text matches the selection.
        Control.SelectedItemUpdated();
        SetDisplayTextFromNative();
    }
    void UpdateCustomInternalEditorBindingContext() {
        if(CustomInternalEditor != null) {
            CustomInternalEditor.BindingContext = GetBindingContextForCustomEditor();
        }
    }
    #endregion
}
