/*
 * Connects an Android date-edit picker to a dialog wrapper built from the given DateEdit. Show and
 * Dismiss are passed straight to that wrapper.
 */
namespace DevExpress.Maui.Editors.Internal;

using DevExpress.Maui.Editors.Android.Internal;

class AdvancedDatePickerListener : Java.Lang.Object, DevExpress.Android.Editors.IDateEditPickerListener {
    readonly IPlatformViewHandler handler;
    public AdvancedDatePickerListener(global::Android.Content.Context context, DateEdit dateEdit) {
        DialogWrapper = new AdvancedDateEditPickerDialogWrapper(dateEdit);
        // The wrapper's Popup must be a VisualElement. Its handler is kept so Dispose can
        // disconnect it.
        handler = ViewHelper.ToHandler((VisualElement)DialogWrapper.Popup);
    }
    internal AdvancedDateEditPickerDialogWrapper DialogWrapper { get; }
    public void Dismiss() => DialogWrapper.Dismiss();
    public void Show() => DialogWrapper.Show();
    protected override void Dispose(bool disposing) {
        // During finalization (disposing false) nothing is released, and base.Dispose is skipped
        // too.
        if(!disposing) {
            return;
        }
        DialogWrapper.Dispose();
        handler.DisconnectHandler();
        base.Dispose(disposing);
    }
}
