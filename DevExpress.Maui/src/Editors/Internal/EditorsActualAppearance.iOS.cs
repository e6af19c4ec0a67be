/*
 * Base appearance for editors that adds a platform-dependent default chip font size.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal {
    public abstract class EditorsActualAppearance : ActualAppearanceBase {
        protected const double DefaultChipFontSizeForAndroid = 14;
        protected const double DefaultChipFontSizeForiOS = 15;

        protected EditorsActualAppearance(IAppearanceOwner owner) : base(owner) {
        }

        /// <summary>
        /// Checked at runtime on each read: 15 on iOS and 14 on every other platform, Android
        /// included.
        /// </summary>
        protected double DefaultChipFontSize =>
            DeviceInfo.Current.Platform == DevicePlatform.iOS
               ? DefaultChipFontSizeForiOS
               : DefaultChipFontSizeForAndroid;
    }
}
