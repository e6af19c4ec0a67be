/*
 * Describes an image editor view. Bindable properties set the image, the crop area's shape, ratio
 * and look, and the largest scale. The drawing and the interfaces' edits belong to
 * ImageEditHandler, which the static constructor registers. The appearance object resolves unset
 * values, treating null colours and negative sizes as unset. Each Source change cancels the token
 * of the load before it and makes a new one, and internal members hand out that token and raise
 * ImageLoaded.
 */
using System;
using System.IO;
using System.Threading;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum CropAreaShape { Rectangle, Ellipse }

    // What an image editor's handler does to the image, and how it hands the edited image out.
    public interface IImageEditInteractor {
        void RotateLeft();
        void RotateRight();
        void FlipVertical();
        void FlipHorizontal();
        void SwitchCropAreaShape();
        void Reset();
    }
    public interface IImageEditExporter {
        ImageSource SaveAsImageSource(ImageFormat imageFormat, bool crop);
        void SaveAsStream(Stream stream, ImageFormat imageFormat, bool crop);
        string SaveAsBase64(ImageFormat imageFormat, bool crop);
        Rect GetCropAreaCoordinates();
    }

    public class ImageEditActualAppearance {
        readonly ImageEdit owner;
        internal ImageEditActualAppearance(ImageEdit owner) { this.owner = owner; }
        /// <summary>
        /// Falls back to a fixed colour when the view's value is null.
        /// </summary>
        public Color CropAreaBorderColor => owner.CropAreaBorderColor ?? Colors.White;
        public Color ScrimColor => owner.ScrimColor ?? Color.FromArgb("#99000000");
        /// <summary>
        /// Negative means unset: the default of -1 gives 2, while an explicit 0 is kept.
        /// </summary>
        public double CropAreaBorderThickness => owner.CropAreaBorderThickness < 0 ? 2 : owner.CropAreaBorderThickness;
        /// <summary>
        /// Same rule here: -1 gives 16, and any value of 0 or more is used as is.
        /// </summary>
        public double CropAreaOffset => owner.CropAreaOffset < 0 ? 16 : owner.CropAreaOffset;
    }

    // An image editor: shows Source under a crop area (CropAreaShape, CropAreaRatioX:CropAreaRatioY); ImageLoaded tells when the image is in.
    public class ImageEdit : View {
        static readonly BPRegistrar<ImageEdit> register = new BPRegistrar<ImageEdit>();
        public static readonly BindableProperty SourceProperty = register.Create<ImageSource>(nameof(Source), null, (x, _, _) => x.RenewImageLoading());
        public static readonly BindableProperty CropAreaBorderColorProperty = register.Create<Color>(nameof(CropAreaBorderColor), null);
        /// <summary>
        /// The -1 defaults mark these sizes as unset for ActualAppearance.
        /// </summary>
        public static readonly BindableProperty CropAreaBorderThicknessProperty = register.Create(nameof(CropAreaBorderThickness), -1d);
        public static readonly BindableProperty CropAreaOffsetProperty = register.Create(nameof(CropAreaOffset), -1d);
        public static readonly BindableProperty ScrimColorProperty = register.Create<Color>(nameof(ScrimColor), null);
        public static readonly BindableProperty CropAreaRatioXProperty = register.Create(nameof(CropAreaRatioX), 0d);
        public static readonly BindableProperty CropAreaRatioYProperty = register.Create(nameof(CropAreaRatioY), 0d);
        public static readonly BindableProperty CropAreaShapeProperty = register.Create(nameof(CropAreaShape), CropAreaShape.Rectangle);
        public static readonly BindableProperty MaxScaleFactorProperty = register.Create(nameof(MaxScaleFactor), 4d);

        public ImageSource Source { get => (ImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }
        public Color CropAreaBorderColor { get => (Color)GetValue(CropAreaBorderColorProperty); set => SetValue(CropAreaBorderColorProperty, value); }
        public double CropAreaBorderThickness { get => (double)GetValue(CropAreaBorderThicknessProperty); set => SetValue(CropAreaBorderThicknessProperty, value); }
        public double CropAreaOffset { get => (double)GetValue(CropAreaOffsetProperty); set => SetValue(CropAreaOffsetProperty, value); }
        public Color ScrimColor { get => (Color)GetValue(ScrimColorProperty); set => SetValue(ScrimColorProperty, value); }
        public double CropAreaRatioX { get => (double)GetValue(CropAreaRatioXProperty); set => SetValue(CropAreaRatioXProperty, value); }
        public double CropAreaRatioY { get => (double)GetValue(CropAreaRatioYProperty); set => SetValue(CropAreaRatioYProperty, value); }
        public CropAreaShape CropAreaShape { get => (CropAreaShape)GetValue(CropAreaShapeProperty); set => SetValue(CropAreaShapeProperty, value); }
        public double MaxScaleFactor { get => (double)GetValue(MaxScaleFactorProperty); set => SetValue(MaxScaleFactorProperty, value); }

        /// <summary>
        /// Runs once per type, so the handler is registered before any ImageEdit exists.
        /// </summary>
        static ImageEdit() {
            DevExpressHandlers.TryAddHandler<ImageEdit, ImageEditHandler>();
        }
        public ImageEdit() {
            // The appearance reads the live property values on each access, so it needs no
            // refresh.
            ActualAppearance = new ImageEditActualAppearance(this);
        }
        public ImageEditActualAppearance ActualAppearance { get; }
        public event EventHandler ImageLoaded;
        internal event EventHandler<DXViewInvalidateEventArgs> InvalidateView;
        CancellationTokenSource imageLoading = new CancellationTokenSource();
        // A new source cancels the loading of the one before.
        internal CancellationToken ImageLoadingCancellationToken => imageLoading.Token;
        /// <summary>
        /// Cancelling before replacing lets anyone holding the old token see that load as stale,
        /// and later reads get the new token. The callback runs only when Source actually changes,
        /// so setting the same source cancels nothing.
        /// </summary>
        void RenewImageLoading() {
            imageLoading.Cancel();
            imageLoading = new CancellationTokenSource();
        }
        /// <summary>
        /// Lets internal code raise the public event, with this view as sender.
        /// </summary>
        internal void RaiseImageLoaded() => ImageLoaded?.Invoke(this, EventArgs.Empty);
    }
}
