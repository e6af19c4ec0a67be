// Stand-in for the suite's Android image editor (DevExpress.Android.Editors.ImageEditor): decodes the image source through
// SkiaSharp, keeps the quarter turns and flips applied to it, and exports the edited image or the part under the crop frame
// (the largest frame of the set aspect, inset by the frame offset, centred).
using System;
using System.IO;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using DevExpress.Maui.Core.Android.Internal;

using SkiaSharp;

namespace DevExpress.Android.Editors.Util
{
    public class RectF : Java.Lang.Object
    {
        readonly float x, y;
        public RectF(float x, float y, float width, float height) { this.x = x; this.y = y; Width = width; Height = height; }
        public float GetX() => x;
        public float GetY() => y;
        public float Width { get; }
        public float Height { get; }
    }
}

namespace DevExpress.Android.Editors
{
    public enum FrameType { Rectangle, Ellipse }

    /// <summary>A bitmap with its pixels.</summary>
    public class PixelBitmap : global::Android.Graphics.Bitmap
    {
        public PixelBitmap(SKBitmap pixels) { Pixels = pixels; SetSize(pixels.Width, pixels.Height); }
        public SKBitmap Pixels { get; }
    }

    public class ImageEditor : View
    {
        SKBitmap image;
        int quarterTurns;
        bool flippedHorizontally, flippedVertically;
        public ImageEditor(Context context) : base(context) { }
        public int FrameColor { get; set; }
        public int ScrimColor { get; set; }
        public float FrameThickness { get; set; }
        public float FrameOffset { get; set; }
        public double AspectWidth { get; set; }
        public double AspectHeight { get; set; }
        public FrameType FrameType { get; set; }
        public float MaxScaleFactor { get; set; }

        public void SetImageDrawable(Drawable drawable)
        {
            image = (drawable as ImageSourceDrawable)?.Source switch
            {
                Microsoft.Maui.Controls.FileImageSource file => SKBitmap.Decode(file.File),
                Microsoft.Maui.Controls.StreamImageSource stream => Decode(stream),
                _ => null,
            };
            quarterTurns = 0;
            flippedHorizontally = flippedVertically = false;
        }
        static SKBitmap Decode(Microsoft.Maui.Controls.StreamImageSource source)
        {
            using var stream = source.Stream(System.Threading.CancellationToken.None).GetAwaiter().GetResult();
            return stream == null ? null : SKBitmap.Decode(stream);
        }
        public void LeftRotation() => quarterTurns = (quarterTurns + 3) % 4;
        public void RightRotation() => quarterTurns = (quarterTurns + 1) % 4;
        public void VerticalFlip() => flippedVertically = !flippedVertically;
        public void HorizontalFlip() => flippedHorizontally = !flippedHorizontally;

        /// <summary>The image as edited: turned, then flipped.</summary>
        public global::Android.Graphics.Bitmap Export() => image == null ? null : new PixelBitmap(Render());
        public global::Android.Graphics.Bitmap Crop()
        {
            if (image == null) return null;
            var r = CalculateCropTransformation();
            var result = new SKBitmap();
            Render().ExtractSubset(result, SKRectI.Round(new SKRect(r.GetX(), r.GetY(), r.GetX() + r.Width, r.GetY() + r.Height)));
            return new PixelBitmap(result);
        }
        public Util.RectF CalculateCropTransformation()
        {
            bool turned = quarterTurns % 2 == 1;
            float w = image == null ? 0 : turned ? image.Height : image.Width, h = image == null ? 0 : turned ? image.Width : image.Height;
            float aw = Math.Max(0, w - 2 * FrameOffset), ah = Math.Max(0, h - 2 * FrameOffset);
            if (AspectWidth > 0 && AspectHeight > 0)
            {
                var aspect = (float)(AspectWidth / AspectHeight);
                if (aw / aspect <= ah) ah = aw / aspect; else aw = ah * aspect;
            }
            return new Util.RectF((w - aw) / 2, (h - ah) / 2, aw, ah);
        }
        SKBitmap Render()
        {
            bool turned = quarterTurns % 2 == 1;
            var result = new SKBitmap(turned ? image.Height : image.Width, turned ? image.Width : image.Height);
            using var canvas = new SKCanvas(result);
            canvas.Translate(result.Width / 2f, result.Height / 2f);
            canvas.Scale(flippedHorizontally ? -1 : 1, flippedVertically ? -1 : 1);
            canvas.RotateDegrees(90 * quarterTurns);
            canvas.DrawBitmap(image, -image.Width / 2f, -image.Height / 2f);
            return result;
        }
    }
}

namespace DevExpress.Maui.Core.Android.Internal
{
    public static class BitmapExtensions
    {
        public static void PlatformImageToJpegStream(this global::Android.Graphics.Bitmap bitmap, Stream stream) => Encode(bitmap, stream, SKEncodedImageFormat.Jpeg);
        public static void PlatformImageToPngStream(this global::Android.Graphics.Bitmap bitmap, Stream stream) => Encode(bitmap, stream, SKEncodedImageFormat.Png);
        /// <summary>
        /// Works only on a PixelBitmap made by this stub: any other Android Bitmap fails the cast
        /// with InvalidCastException, whereas Android's own Bitmap.Compress can encode any bitmap.
        /// </summary>
        static void Encode(global::Android.Graphics.Bitmap bitmap, Stream stream, SKEncodedImageFormat format)
            => ((DevExpress.Android.Editors.PixelBitmap)bitmap).Pixels.Encode(stream, format, 90);
    }
}

namespace DevExpress.Maui.Core.Internal
{
    public class DXViewInvalidateEventArgs : EventArgs { }

    public static class NumberExtensions
    {
        public static float ToFloat(this double value) => (float)value;
    }
}
