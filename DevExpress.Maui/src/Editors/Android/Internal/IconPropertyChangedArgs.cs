/*
 * Immutable event data naming the icon type and the changed property, both fixed by the
 * constructor.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
    class IconPropertyChangedArgs {
        public IconType IconType { get; }
        public string PropertyName { get; }

        public IconPropertyChangedArgs(IconType iconType, string propertyName) {
            IconType = iconType;
            PropertyName = propertyName;
        }
    }
}
