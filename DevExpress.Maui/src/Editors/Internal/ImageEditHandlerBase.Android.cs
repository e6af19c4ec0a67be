namespace DevExpress.Maui.Editors.Internal {
	using Microsoft.Maui.Graphics;
	public static class ImageEditExtensions {
#if ANDROID
		public static DevExpress.Android.Editors.FrameType ToDXFrameType(this CropAreaShape frameType) {
			switch(frameType) {
				case CropAreaShape.Ellipse:
					return DevExpress.Android.Editors.FrameType.Ellipse;
				case CropAreaShape.Rectangle:
					return DevExpress.Android.Editors.FrameType.Rectangle;
			}
			throw new NotSupportedException();
		}
		public static Rect ToMauiRect(this DevExpress.Android.Editors.Util.RectF rectF) => new Rect(rectF.GetX(), rectF.GetY(), rectF.Width, rectF.Height);
#endif
	}
}
