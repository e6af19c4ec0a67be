/*
 * Receives value changes from the native Android check editor and writes them into the MAUI
 * element's IsChecked property through the renderer path, using a shared locker to suppress that
 * write when locked.
 */
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
    internal class CheckEditListenerImplementation : Java.Lang.Object, DevExpress.Android.Editors.CheckEdit.IListener {
        readonly Microsoft.Maui.Controls.Element element;
        readonly Locker locker;
        public CheckEditListenerImplementation(Microsoft.Maui.Controls.Element element, Locker locker) : base() {
            this.element = element;
            this.locker = locker;
        }
        public void OnValueChanged([global::Android.Runtime.GeneratedEnum] DXCheckEditValue newValue) {
            // The native value is turned into a nullable bool, so it can clear IsChecked; the
            // write is skipped while the locker is held.
            locker.DoIfNotLocked(() => {
                MauiReflection.Element.SetValueFromRenderer(element, CheckEdit.IsCheckedProperty, ValueConverters.ToNullableBool(newValue));
            });
        }
    }
}
