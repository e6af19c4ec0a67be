/*
 * Converts shared editor enums to their Android library counterparts.
 */
using System.ComponentModel;

namespace DevExpress.Maui.Editors.Android.Internal {
    static class ToNativeConverters {
        /// <summary>
        /// Unlisted values, such as an out-of-range cast, throw InvalidEnumArgumentException
        /// instead of falling back to a default.
        /// </summary>
        public static DevExpress.Android.Editors.DXCharacterCasing ToAndroid(this CharacterCasing characterCasing) => characterCasing switch {
            CharacterCasing.Normal => DevExpress.Android.Editors.DXCharacterCasing.Normal,
            CharacterCasing.Upper => DevExpress.Android.Editors.DXCharacterCasing.Upper,
            CharacterCasing.Lower => DevExpress.Android.Editors.DXCharacterCasing.Lower,
            _ => throw new InvalidEnumArgumentException($"Cannot convert the specified 'characterCasing value'.")
        };
        /// <summary>
        /// This conversion never throws: Cut maps to Cut, and every other value, defined or not,
        /// maps to Round.
        /// </summary>
        public static DevExpress.Android.Editors.DXCornerMode ToAndroid(this CornerMode cornerMode) => cornerMode == CornerMode.Cut ? DevExpress.Android.Editors.DXCornerMode.Cut : DevExpress.Android.Editors.DXCornerMode.Round;
    }
}
