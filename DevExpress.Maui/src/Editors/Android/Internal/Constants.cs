/*
 * Android view-state arrays: an empty set for the default state and single-attribute sets for
 * checked and activated.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
    static class Constants {
        public static readonly int[] DefaultState = [];
        public static readonly int[] CheckedState = [global::Android.Resource.Attribute.StateChecked];
        public static readonly int[] ActivatedState = [global::Android.Resource.Attribute.StateActivated];
    }
}
