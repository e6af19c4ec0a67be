// Stand-in for BitmapFactory, Canvas, BitmapDrawable and MAUI's Android image
// loading as the SDK's image frame source uses them: a plain device with no image decoder, so a
// decode yields no bitmap (as BitmapFactory does for data it cannot read) and a canvas only keeps
// its bitmap's size.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Android.Content
{
    public partial class ContentResolver
    {
        /// <summary>Content URIs have no provider on this device; a file path opens as a file.</summary>
        public Stream OpenInputStream(Android.Net.Uri uri) => File.Exists(uri?.ToString()) ? File.OpenRead(uri.ToString()) : null;
    }
}

namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        public partial class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; } = 1;
            public int OutWidth { get; set; } = -1;
            public int OutHeight { get; set; } = -1;
        }

        public static Bitmap DecodeFile(string pathName, Options opts) => null;
        public static Bitmap DecodeStream(Stream stream, Rect outPadding, Options opts) => null;
    }

    public partial class Canvas : Java.Lang.Object
    {
        public Canvas(Bitmap bitmap) { Width = bitmap.Width; Height = bitmap.Height; }
        public int Width { get; }
        public int Height { get; }
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable
    {
        public virtual int IntrinsicWidth => -1;
        public virtual int IntrinsicHeight => -1;
        public Rect Bounds { get; } = new();
        public void SetBounds(int left, int top, int right, int bottom) { Bounds.Left = left; Bounds.Top = top; Bounds.Right = right; Bounds.Bottom = bottom; }
        public virtual void Draw(Canvas canvas) { }
    }

    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }
        public Bitmap Bitmap { get; }
        public override int IntrinsicWidth => Bitmap?.Width ?? -1;
        public override int IntrinsicHeight => Bitmap?.Height ?? -1;
    }
}

namespace Microsoft.Maui
{
    public static partial class AndroidImageSourceExtensions
    {
        /// <summary>MAUI's Android image loading gives a Drawable; this device has no image service, so nothing loads.</summary>
        public static Task<IImageSourceServiceResult<Android.Graphics.Drawables.Drawable>> GetPlatformImageAsync(this Microsoft.Maui.Controls.ImageSource imageSource, IMauiContext mauiContext) =>
            Task.FromResult<IImageSourceServiceResult<Android.Graphics.Drawables.Drawable>>(null);
    }
}
