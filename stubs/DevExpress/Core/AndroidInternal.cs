// Stand-in for the suite's Android helpers (DevExpress.Maui.Core.Android.Internal): fonts, colours and images as the Android views take them.
using System.Threading.Tasks;
using Android.Graphics;
using Android.Util;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core.Android { internal static class NamespaceMarker { } }

namespace DevExpress.Maui.Core.Internal
{
    public static class FontBuilder
    {
        public static Font CreateFont(FontAttributes attributes, string family, double size, bool autoScalingEnabled)
            => Font.OfSize(family, size, (attributes & FontAttributes.Bold) != 0 ? FontWeight.Bold : FontWeight.Regular,
                (attributes & FontAttributes.Italic) != 0 ? FontSlant.Italic : FontSlant.Default, autoScalingEnabled);
    }

    public static class DXColor
    {
        public static Microsoft.Maui.Graphics.Color Transparent => Microsoft.Maui.Graphics.Colors.Transparent;
    }

    public static class DataTemplateExtensions
    {
        /// <summary>The template for an item: a selector's choice, else the template itself.</summary>
        public static DataTemplate SelectTemplate(this DataTemplate template, object item, BindableObject container)
            => template is DataTemplateSelector selector ? selector.SelectTemplate(item, container) : template;
    }
}

namespace DevExpress.Maui.Core.Android.Internal
{
    public static class CustomViewExtensions
    {
        public static Typeface ConvertToTypeface(this Font font, IView view)
            => Typeface.Create(font.Family, (font.Weight >= FontWeight.Bold ? TypefaceStyle.Bold : TypefaceStyle.Normal) | (font.Slant == FontSlant.Italic ? TypefaceStyle.Italic : TypefaceStyle.Normal));
        public static Microsoft.Maui.FontSize GetFontSize(this Font font, IView view)
            => new((float)font.Size, font.AutoScalingEnabled ? ComplexUnitType.Sp : ComplexUnitType.Dip);
    }

    public static class DXColorExtensions
    {
        /// <summary>The colour as an Android ARGB int (transparent for none).</summary>
        public static int ToAndroidIconColorDX(this Microsoft.Maui.Graphics.Color color)
        {
            if (color == null) return 0;
            color.ToRgba(out byte r, out byte g, out byte b, out byte a);
            return (a << 24) | (r << 16) | (g << 8) | b;
        }
        public static global::Android.Graphics.Color ToAndroidColor(this Microsoft.Maui.Graphics.Color color) => new(color.ToAndroidIconColorDX());
    }

    public static class ImageSourceExtensions
    {
        public static Task<global::Android.Graphics.Drawables.Drawable> ToPlatformImageAsync(this ImageSource source)
            => Task.FromResult<global::Android.Graphics.Drawables.Drawable>(source == null ? null : new ImageSourceDrawable(source));
    }

    /// <summary>A drawable made from an image source.</summary>
    public class ImageSourceDrawable : global::Android.Graphics.Drawables.Drawable
    {
        public ImageSourceDrawable(ImageSource source) { Source = source; }
        public ImageSource Source { get; }
    }
}

namespace DevExpress.Maui.Core.Android.Internal
{
    public static class JavaObjectExtensions
    {
        /// <summary>Whether the native peer is gone (a stand-in view lives as long as it is held).</summary>
        public static bool IsDisposed(this Java.Lang.Object obj) => obj == null;
    }
}
