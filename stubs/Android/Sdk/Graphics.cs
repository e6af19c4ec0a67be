// Stand-in for Android.Graphics Color and Bitmap as the SDK parts use them: a packed ARGB value
// and a bitmap that keeps its size; MAUI colours convert to it (ToPlatform).
using System;

namespace Android.Graphics
{
    public partial struct Color
    {
        readonly int argb;
        public Color(int argb) { this.argb = argb; }
        public byte A => (byte)((argb >> 24) & 0xff);
        public byte R => (byte)((argb >> 16) & 0xff);
        public byte G => (byte)((argb >> 8) & 0xff);
        public byte B => (byte)(argb & 0xff);
        public int ToArgb() => argb;
        public static Color FromArgb(int a, int r, int g, int b) => new((a << 24) | (r << 16) | (g << 8) | b);
        public static Color FromArgb(int argb) => new(argb);
        public static implicit operator int(Color color) => color.argb;
        public static Color Transparent => new(0);
    }

    public partial class Bitmap : Java.Lang.Object
    {
        public enum Config { Argb8888, Rgb565, Alpha8 }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public static Bitmap CreateBitmap(int width, int height, Config config) => new() { Width = width, Height = height };
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter) => new() { Width = dstWidth, Height = dstHeight };
        public void Recycle() { }
    }
}

namespace Microsoft.Maui.Platform
{
    /// <summary>A MAUI colour as Android takes it (ARGB, 8 bits a channel).</summary>
    public static partial class AndroidColorExtensions
    {
        public static Android.Graphics.Color ToPlatform(this Microsoft.Maui.Graphics.Color color)
        {
            color.ToRgba(out byte r, out byte g, out byte b, out byte a);
            return Android.Graphics.Color.FromArgb(a, r, g, b);
        }
    }
}
