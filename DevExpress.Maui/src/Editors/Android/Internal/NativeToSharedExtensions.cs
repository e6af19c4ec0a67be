/*
 * Converts native pixel sizes and rectangles to MAUI device-independent units by dividing each
 * component by the display density; at density 2.75, a 330-pixel width becomes 120 units.
 */
using Android.Content;
using DevExpress.Android.Editors.Dropdown.Utils;
using Microsoft.Maui.Graphics;
using Rectangle = DevExpress.Android.Editors.Dropdown.Utils.Rectangle;
using Size = Microsoft.Maui.Graphics.Size;
namespace DevExpress.Maui.Editors.Android.Internal {
    public static class NativeToSharedExtensions {
        /// <summary>
        /// The integer pixel width and height are divided by a float scale, so fractional results
        /// are kept.
        /// </summary>
        public static Size ToMaui(this global::Android.Util.Size nativeSize, Context context) {
            float scale = context.Resources.DisplayMetrics.Density;
            return new Microsoft.Maui.Graphics.Size(
                (double)(nativeSize.Width / scale),
                (double)(nativeSize.Height / scale));
        }

        /// <summary>
        /// Position and extent are scaled alike, so Left and Top land in the same units as Width
        /// and Height.
        /// </summary>
        public static Rect ToMaui(this Rectangle nativeRect, Context context) {
            float scale = context.Resources.DisplayMetrics.Density;

            return new Rect(
                (double)(nativeRect.Left / scale),
                (double)(nativeRect.Top / scale),
                (double)(nativeRect.Width / scale),
                (double)(nativeRect.Height / scale));
        }
    }
}
