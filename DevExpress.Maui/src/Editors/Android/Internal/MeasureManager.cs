/*
 * Builds Android measure specs and measures native views. A view is measured either at the pixel
 * size of a laid-out MAUI element, or under given constraints with a relayout request when its
 * measured size changes.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using global::Android.Content;
	using global::Android.OS;
	using global::Android.Views;
	using View = global::Android.Views.View;
	using DevExpress.Maui.Core.Internal;
	using Java.Lang;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Controls.Platform;
	using Microsoft.Maui.Graphics;
	using Microsoft.Maui.Handlers;
	using Microsoft.Maui.Platform;

	static class MeasureManager {
		/// <summary>
		/// The low 30 bits of a measure spec hold the size, and the top two bits hold the mode.
		/// </summary>
		public static int GetSize(int measureSpec) {
			return (measureSpec & ((1 << 30) - 1));
		}
		public static int MakeMeasureSpec(int size, MeasureSpecMode mode) {
			// Adding works because the mode occupies only the top bits. For example, 100 with
			// Exactly (1 << 30) gives 1073741924, and GetSize returns 100. size must stay below 1
			// << 30.
			return size + (int)mode;
		}
		public static void MeasureExactly(View control, VisualElement element, Context context) {
			if (control == null || element == null || control.IsDisposed()) 
				return;

			var width = element.Width;
			var height = element.Height;
			// An element that has not been laid out has no positive size, so nothing is measured.
			if (width <= 0 || height <= 0) 
				return;

			var deviceWidth = (int)context.ToPixels(width);
			var deviceHeight = (int)context.ToPixels(height);
			var widthSpec = MakeMeasureSpec(deviceWidth, MeasureSpecMode.Exactly);
			var heightSpec = MakeMeasureSpec(deviceHeight, MeasureSpecMode.Exactly);
			control.Measure(widthSpec, heightSpec);
		}
		public static Size GetDesiredSize(View view, int widthConstraint, int heightConstraint) {
			int measuredHeight = view.MeasuredHeight;
			int measuredWidth = view.MeasuredWidth;
			view.Measure(widthConstraint, heightConstraint);
			// A changed size asks for a layout unless one is running or already requested. An
			// unchanged size only marks the view to be laid out again.
			if (measuredHeight != view.MeasuredHeight || measuredWidth != view.MeasuredWidth) {
				view.MaybeRequestLayout();
			} else {
				view.ForceLayout();
			}
			return new Size(view.MeasuredWidth, view.MeasuredHeight);
		}
		static void MaybeRequestLayout(this View view) {
			bool isInLayout = false;
			if(Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr2) {
				isInLayout = view.IsInLayout;
			}
			if (!isInLayout && !view.IsLayoutRequested)
				view.RequestLayout();
		}
	}
}
