namespace DevExpress.Maui.Editors.Internal {
#if ANDROID
	using System.IO;
	using System.Threading;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Graphics;
	using DevExpress.Maui.Controls.Android.Internal;
	using DevExpress.Maui.Core.Android.Internal;
	using DevExpress.Maui.Core.Internal;

	public class ImageEditHandler : DXViewHandler<ImageEdit, DevExpress.Android.Editors.ImageEditor>, IImageEditExporter,IImageEditInteractor {
		protected override DevExpress.Android.Editors.ImageEditor CreateNativeView() {
			return new DevExpress.Android.Editors.ImageEditor(Context!);
		}
		protected override void ConnectHandler(DevExpress.Android.Editors.ImageEditor nativeView) {
			base.ConnectHandler(nativeView);
			UpdateImageSource();
			UpdateAppearance();
			UpdateFrameType();
			UpdateAspectRatio();
			UpdateMaxScaleFactor();
			VirtualView.InvalidateView += OnInvalidateView;
		}
		protected override void DisconnectHandler(DevExpress.Android.Editors.ImageEditor nativeView) {
			VirtualView.InvalidateView -= OnInvalidateView;
			base.DisconnectHandler(nativeView);
		}
		public override void UpdateValue(string property) {
			switch(property) {
				case nameof(ImageEdit.Source):
					UpdateImageSource();
					break;
				case nameof(ImageEdit.CropAreaBorderColor):
				case nameof(ImageEdit.CropAreaBorderThickness):
				case nameof(ImageEdit.CropAreaOffset):
				case nameof(ImageEdit.ScrimColor):
					UpdateAppearance();
					break;
				case nameof(ImageEdit.CropAreaRatioX):
				case nameof(ImageEdit.CropAreaRatioY):
					UpdateAspectRatio();
					break;
				case nameof(ImageEdit.CropAreaShape):
					UpdateFrameType();
					break;
				case nameof(ImageEdit.MaxScaleFactor):
					UpdateMaxScaleFactor();
					break;
			}
			base.UpdateValue(property);
		}
		void OnInvalidateView(object sender, DevExpress.Maui.Core.Internal.DXViewInvalidateEventArgs e) {
			UpdateAppearance();
		}
		void UpdateAppearance() {
			if(PlatformView.IsDisposed()) return;
			PlatformView.FrameColor = (int)VirtualView.ActualAppearance.CropAreaBorderColor.ToAndroidColor();
			PlatformView.ScrimColor = (int)VirtualView.ActualAppearance.ScrimColor.ToAndroidColor();
			PlatformView.FrameThickness = Context!.DXToPixels(VirtualView.ActualAppearance.CropAreaBorderThickness);
			PlatformView.FrameOffset = Context.DXToPixels(VirtualView.ActualAppearance.CropAreaOffset);
		}
		void UpdateAspectRatio() {
			if(PlatformView.IsDisposed()) return;
			PlatformView.AspectWidth = VirtualView.CropAreaRatioX;
			PlatformView.AspectHeight = VirtualView.CropAreaRatioY;
		}
		void UpdateFrameType() {
			if(PlatformView.IsDisposed()) return;
			PlatformView.FrameType = VirtualView.CropAreaShape.ToDXFrameType();
		}
		void UpdateMaxScaleFactor() {
			if(PlatformView.IsDisposed()) return;
			PlatformView.MaxScaleFactor = VirtualView.MaxScaleFactor.ToFloat();
		}
		async void UpdateImageSource() {
			if(PlatformView.IsDisposed()) return;
			CancellationToken cancellationToken = VirtualView.ImageLoadingCancellationToken;
			if(VirtualView.Source == null) {
				PlatformView.SetImageDrawable(null);
				return;
			}
			var platformView = PlatformView;
			try {
				var result = await VirtualView.Source.ToPlatformImageAsync().WaitAsync(cancellationToken);
				if(!platformView.IsDisposed()) {
					platformView.SetImageDrawable(result);
				}
				VirtualView.RaiseImageLoaded();
			} catch(OperationCanceledException) {
			}
		}
		public void RotateLeft() {
			if(!PlatformView.IsDisposed()) {
				PlatformView.LeftRotation();
			}
		}
		public void RotateRight() {
			if(!PlatformView.IsDisposed()) {
				PlatformView.RightRotation();
			}
		}
		public void FlipVertical() {
			if(!PlatformView.IsDisposed()) {
				PlatformView.VerticalFlip();
			}
		}
		public void FlipHorizontal() {
			if(!PlatformView.IsDisposed()) {
				PlatformView.HorizontalFlip();
			}
		}
		public void SwitchCropAreaShape() {
			if(VirtualView.CropAreaShape == CropAreaShape.Ellipse) {
				VirtualView.CropAreaShape = CropAreaShape.Rectangle;
			} else {
				VirtualView.CropAreaShape = CropAreaShape.Ellipse;
			}
		}
		public void Reset() {
			UpdateImageSource();
		}
		public ImageSource SaveAsImageSource(ImageFormat imageFormat, bool crop) {
			return ImageSource.FromStream(() => {
				var stream = new MemoryStream();
				SaveAsStream(stream, imageFormat, crop);
				stream.Position = 0;
				return stream;
			});
		}
		public void SaveAsStream(Stream stream, ImageFormat imageFormat, bool crop) {
			var bitmap = crop ? PlatformView.Crop() : PlatformView.Export();
			if(imageFormat == ImageFormat.Jpeg) {
				bitmap!.PlatformImageToJpegStream(stream);
			} else {
				bitmap!.PlatformImageToPngStream(stream);
			}
		}
		public string SaveAsBase64(ImageFormat imageFormat, bool crop) {
			var stream = new MemoryStream();
			SaveAsStream(stream, imageFormat, crop);
			stream.Position = 0;
			byte[] bytes = stream.ToArray();
			return Convert.ToBase64String(bytes);
		}
		public Rect GetCropAreaCoordinates() {
			return PlatformView.CalculateCropTransformation().ToMauiRect();
		}
	}
#endif
}
