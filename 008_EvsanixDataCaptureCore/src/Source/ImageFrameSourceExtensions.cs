using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.ApplicationModel;

namespace Evsanix.DataCapture.Core.Source
{
    /// <summary>
    /// Extension methods for creating ImageFrameSource from MAUI ImageSource
    /// </summary>
    public static class ImageFrameSourceExtensions
    {
        /// <summary>
        /// Limits on width or height and on total pixel count; 4194304 is 2048 times 2048.
        /// </summary>
        private const int MaxImageDimension = 2048;
        private const int MaxImagePixels = 4194304;

        private static bool ExceedsSafeSize(Bitmap bitmap)
        {
            // The width times height product is int arithmetic and can overflow for extremely
            // large bitmaps.
            return bitmap.Width > MaxImageDimension
                || bitmap.Height > MaxImageDimension
                || bitmap.Width * bitmap.Height > MaxImagePixels;
        }

        /// <summary>
        /// Returns a factor of 1 or less that fits both limits. For 4000x3000 the side factor is
        /// 0.512 and the pixel factor is about 0.591, so 0.512 wins and the result is 2048x1536.
        /// </summary>
        private static float CalculateDownsampleScale(int width, int height)
        {
            float scale = Math.Min(
                (float)MaxImageDimension / width,
                (float)MaxImageDimension / height);

            var currentPixels = width * height;
            if (currentPixels > MaxImagePixels)
            {
                var pixelScale = (float)Math.Sqrt((double)MaxImagePixels / currentPixels);
                scale = Math.Min(scale, pixelScale);
            }

            return scale;
        }

        /// <summary>
        /// Calculate sample size for BitmapFactory.Options using power-of-two downsampling
        /// </summary>
        private static int CalculateInSampleSize(int width, int height, int maxDimension, int maxPixels)
        {
            // Returns 1 when the image already fits, so the picture is decoded at full size.
            if (width <= maxDimension && height <= maxDimension && width * height <= maxPixels)
                return 1;

            var scaleDimension = Math.Max((float)width / maxDimension, (float)height / maxDimension);
            var scalePixels = (float)Math.Sqrt((double)(width * height) / maxPixels);
            var scale = Math.Max(scaleDimension, scalePixels);

            // Using power of 2 for efficient decoding
            return (int)Math.Pow(2, Math.Ceiling(Math.Log(scale) / Math.Log(2)));
        }

        /// <summary>
        /// Load bitmap from file path using BitmapFactory with downsampling
        /// </summary>
        private static Bitmap LoadBitmapFromFile(string filePath)
        {
            // Missing or empty paths return null, so the caller falls back to platform resolution.
            if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                return null;

            BitmapFactory.Options options = null;
            try
            {
                // Two-pass decode: first read dimensions only, then decode with downsampling
                options = new BitmapFactory.Options { InJustDecodeBounds = true };
                // With InJustDecodeBounds set, no pixels are allocated and only OutWidth and
                // OutHeight are filled in.
                BitmapFactory.DecodeFile(filePath, options);

                var inSampleSize = CalculateInSampleSize(options.OutWidth, options.OutHeight, MaxImageDimension, MaxImagePixels);
                options.InJustDecodeBounds = false;
                options.InSampleSize = inSampleSize;

                // Returns null if the file cannot be decoded as an image. Any exception also ends
                // in null.
                return BitmapFactory.DecodeFile(filePath, options);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                options?.Dispose();
            }
        }

        /// <summary>
        /// Load bitmap from URI using ContentResolver with downsampling
        /// </summary>
        private static Bitmap LoadBitmapFromUri(Context context, Android.Net.Uri uri)
        {
            if (uri == null)
                return null;

            BitmapFactory.Options options = null;
            Stream inputStream = null;
            try
            {
                // Two-pass decode: first read dimensions only, then decode with downsampling
                options = new BitmapFactory.Options { InJustDecodeBounds = true };
                inputStream = context.ContentResolver?.OpenInputStream(uri);
                if (inputStream == null)
                    return null;

                BitmapFactory.DecodeStream(inputStream, null, options);
                // The first stream is used up by the bounds pass, so it is closed here. It is then
                // opened again, because a content stream cannot be rewound.
                inputStream.Dispose();

                var inSampleSize = CalculateInSampleSize(options.OutWidth, options.OutHeight, MaxImageDimension, MaxImagePixels);
                options.InJustDecodeBounds = false;
                options.InSampleSize = inSampleSize;

                // Reopen stream for actual decode (stream position reset required)
                inputStream = context.ContentResolver?.OpenInputStream(uri);
                if (inputStream == null)
                    return null;

                return BitmapFactory.DecodeStream(inputStream, null, options);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                options?.Dispose();
                inputStream?.Dispose();
            }
        }

        /// <summary>
        /// Load bitmap from stream using BitmapFactory with downsampling
        /// </summary>
        private static Bitmap LoadBitmapFromStream(Stream stream)
        {
            // Two passes over the same stream need seeking, so streams that cannot seek are
            // rejected.
            if (stream == null || !stream.CanSeek)
                return null;

            BitmapFactory.Options options = null;
            try
            {
                options = new BitmapFactory.Options { InJustDecodeBounds = true };
                var originalPosition = stream.Position;
                BitmapFactory.DecodeStream(stream, null, options);
                // The stream is rewound to where decoding started, so the second pass reads the
                // same bytes.
                stream.Position = originalPosition;

                var inSampleSize = CalculateInSampleSize(options.OutWidth, options.OutHeight, MaxImageDimension, MaxImagePixels);
                options.InJustDecodeBounds = false;
                options.InSampleSize = inSampleSize;

                return BitmapFactory.DecodeStream(stream, null, options);
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                options?.Dispose();
            }
        }

        /// <summary>
        /// Downsample a bitmap to safe dimensions if needed
        /// </summary>
        private static Bitmap DownsampleBitmap(Bitmap originalBitmap)
        {
            // Returns the same instance when no scaling is needed. Callers must not assume a new
            // bitmap.
            if (!ExceedsSafeSize(originalBitmap))
                return originalBitmap;

            try
            {
                var scale = CalculateDownsampleScale(originalBitmap.Width, originalBitmap.Height);
                var newWidth = (int)(originalBitmap.Width * scale);
                var newHeight = (int)(originalBitmap.Height * scale);

                var scaledBitmap = Bitmap.CreateScaledBitmap(originalBitmap, newWidth, newHeight, true);
                // CreateScaledBitmap may return the source itself. The original belongs to its
                // drawable, which may still draw it, so it is never recycled here.
                if (scaledBitmap != null && scaledBitmap != originalBitmap)
                {
                    return scaledBitmap;
                }

                return originalBitmap;
            }
            catch (OutOfMemoryException)
            {
                // Out-of-memory gives null. Other errors keep the original unscaled.
                return null;
            }
            catch (Exception)
            {
                return originalBitmap;
            }
        }

        /// <summary>
        /// Creates an ImageFrameSource from a MAUI ImageSource.
        /// Supports StreamImageSource, FileImageSource, UriImageSource, and other image types.
        /// </summary>
        /// <param name="imageSource">The MAUI ImageSource to convert</param>
        /// <param name="mauiContext">The MAUI context for platform image resolution</param>
        /// <returns>A Task that resolves to an ImageFrameSource, or null if conversion fails</returns>
        public static async System.Threading.Tasks.Task<ImageFrameSource> CreateImageFrameSourceAsync(
            this ImageSource imageSource,
            IMauiContext mauiContext)
        {
            if (imageSource == null)
                throw new ArgumentNullException(nameof(imageSource));
            if (mauiContext == null)
                throw new ArgumentNullException(nameof(mauiContext));

            Bitmap bitmap = null;

            // Try direct bitmap loading first
            switch (imageSource)
            {
                case FileImageSource fileSource:
                    // For file paths, load directly using BitmapFactory
                    bitmap = LoadBitmapFromFile(fileSource.File);
                    if (bitmap != null)
                        return ImageFrameSource.Create(bitmap);
                    break;

                case UriImageSource uriSource when uriSource.Uri != null:
                    // For URI sources, use ContentResolver
                    var context = Android.App.Application.Context;
                    Android.Net.Uri androidUri = null;

                    // Absolute URIs with other schemes, such as http, load nothing here and go on
                    // to platform resolution.
                    if (uriSource.Uri.IsAbsoluteUri)
                    {
                        if (uriSource.Uri.Scheme == "file")
                        {
                            // File URI - use file path directly
                            bitmap = LoadBitmapFromFile(uriSource.Uri.LocalPath);
                        }
                        else if (uriSource.Uri.Scheme == "content")
                        {
                            // Content URI - use ContentResolver
                            androidUri = Android.Net.Uri.Parse(uriSource.Uri.ToString());
                            if (androidUri != null)
                            {
                                bitmap = LoadBitmapFromUri(context, androidUri);
                            }
                        }
                    }
                    else
                    {
                        // Relative path - treat as file path
                        bitmap = LoadBitmapFromFile(uriSource.Uri.ToString());
                    }

                    if (bitmap != null)
                        return ImageFrameSource.Create(bitmap);
                    break;

                case StreamImageSource streamSource when streamSource.Stream != null:
                    // For stream sources, load directly from stream
                    var streamFunc = streamSource.Stream;
                    if (streamFunc != null)
                    {
                        // The stream factory is called with no cancellation token, and the stream
                        // is always disposed after decoding.
                        var stream = await streamFunc(default);
                        try
                        {
                            if (stream != null)
                            {
                                bitmap = LoadBitmapFromStream(stream);
                                if (bitmap != null)
                                    return ImageFrameSource.Create(bitmap);
                            }
                        }
                        finally
                        {
                            stream?.Dispose();
                        }
                    }
                    break;
            }

            // Fallback to platform image resolution for other sources or if direct loading fails
            var platformImageResult = await imageSource.GetPlatformImageAsync(mauiContext);
            if (platformImageResult?.Value == null)
                return null;

            // Android BitmapDrawable contains a Bitmap property
            if (platformImageResult.Value is BitmapDrawable bitmapDrawable)
            {
                // This bitmap belongs to the drawable and is not decoded with downsampling, so it
                // is checked against the size limits afterwards.
                bitmap = bitmapDrawable.Bitmap;

                if (bitmap == null)
                    return null;

                // Downsample if needed to prevent OutOfMemoryError
                if (ExceedsSafeSize(bitmap))
                {
                    bitmap = DownsampleBitmap(bitmap);
                    if (bitmap == null)
                        return null;
                }

                return ImageFrameSource.Create(bitmap);
            }

            // For other Android drawable types, try to get intrinsic bounds and create bitmap
            var drawable = platformImageResult.Value;
            // Drawables with no intrinsic size, such as plain colour drawables, cannot be rendered
            // and produce null.
            if (drawable.IntrinsicWidth > 0 && drawable.IntrinsicHeight > 0)
            {
                var width = drawable.IntrinsicWidth;
                var height = drawable.IntrinsicHeight;

                // Downsample if source drawable is already too large
                if (width > MaxImageDimension || height > MaxImageDimension || width * height > MaxImagePixels)
                {
                    var scale = CalculateDownsampleScale(width, height);
                    width = (int)(width * scale);
                    height = (int)(height * scale);
                }

                try
                {
                    bitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
                    if (bitmap == null)
                        return null;

                    var canvas = new Canvas(bitmap);
                    // Bounds are set to the bitmap size so the drawable is stretched to fill the
                    // reduced canvas.
                    drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
                    drawable.Draw(canvas);

                    return ImageFrameSource.Create(bitmap);
                }
                catch (OutOfMemoryException)
                {
                    bitmap?.Recycle();
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Creates an ImageFrameSource from a MAUI Image control.
        /// </summary>
        /// <param name="image">The MAUI Image control</param>
        /// <param name="mauiContext">The MAUI context for platform image resolution</param>
        /// <returns>A Task that resolves to an ImageFrameSource, or null if conversion fails</returns>
        public static async System.Threading.Tasks.Task<ImageFrameSource> CreateImageFrameSourceAsync(
            this Image image,
            IMauiContext mauiContext)
        {
            if (image == null)
                throw new ArgumentNullException(nameof(image));
            // A missing Source is reported as a state error rather than a null result, unlike a
            // failed conversion.
            if (image.Source == null)
                throw new InvalidOperationException("Image control does not have a Source set.");

            return await image.Source.CreateImageFrameSourceAsync(mauiContext);
        }
    }
}
