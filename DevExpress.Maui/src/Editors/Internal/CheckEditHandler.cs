/*
 * Maps the properties of a MAUI CheckEdit onto a native Android check editor and keeps the two in
 * step. ConnectHandler attaches the action listener and icon-change handler, then runs UpdateAll.
 * UpdateAll applies every property in one batch between BeginInit and EndInit. After that,
 * UpdateValue sends each changed property name to a single Assign method. Custom checkbox images
 * are turned into drawables in the background, and the result is applied on the UI dispatcher. A
 * cancellation token source, replaced on each request and cancelled on disconnect, makes sure only
 * the newest request is applied.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Util;
using DevExpress.Android.Editors;
using Microsoft.Maui.Handlers;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Android;
using Microsoft.Maui.Platform;
using Android.Graphics;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
	public class CheckEditHandler : DXViewHandler<CheckEdit, DevExpress.Android.Editors.CheckEdit> {
		/// <summary>
		/// Resolved appearance values that the color, indent, padding and font setters read, rather
		/// than the raw properties.
		/// </summary>
		private CheckEditActualAppearance ActualAppearance {
			get {
				return VirtualView.ActualAppearance;
			}
		}
		/// <summary>
		/// The same instance is passed to the action listener in ConnectHandler, so AssignValue and
		/// the listener coordinate through one lock.
		/// </summary>
		readonly Locker locker = new Locker();
		/// <summary>
		/// Belongs to the drawable build in flight, if any. It is null when none is running or
		/// after CancelDrawableUpdate.
		/// </summary>
		CancellationTokenSource? cancellationTokenSource;
		/// <summary>
		/// The native label typeface captured before the first custom font is applied, so it can be
		/// restored when the font goes back to default.
		/// </summary>
		Typeface? defaultLabelTypeface;
		/// <summary>
		/// Zero means the native defaults haven't been captured yet. Setup resets it for each new
		/// platform view.
		/// </summary>
		float defaultLabelTextSize;
		/// <summary>
		/// Applies every property in one batch bracketed by BeginInit and EndInit on the native
		/// view. Images, text decorations and padding are applied only when explicitly set.
		/// Skipping the image step avoids starting a background drawable build, and its dispatched
		/// assignment, for a control that uses the default glyphs.
		/// </summary>
		protected void AssignProperties() {
			var Element = (CheckEdit)VirtualView;
			var control = this.PlatformView;
			control.BeginInit();
			this.AssignValue();
			this.AssignLabelText();
			this.AssignIsIntermediateValueUserInputted();
			this.AssignCheckBoxPositionSettings();
			this.AssignLabelPositionSettings();
			this.AssignCheckBoxIndent();
			if(Element.IsSet(CheckEdit.CheckedCheckBoxImageProperty) ||
				Element.IsSet(CheckEdit.UncheckedCheckBoxImageProperty) ||
				Element.IsSet(CheckEdit.IndeterminateCheckBoxImageProperty)) {
				this.AssignCheckBoxDrawable();
			}
			this.AssignCheckBoxColor();
			this.AssignCheckedCheckBoxColor();
			this.AssignDisabledCheckBoxColor();
			this.AssignDisabledCheckedCheckBoxColor();
			this.AssignLabelColor();
			this.AssignDisabledLabelColor();
			this.AssignLabelFontSettings();
			if(this.VirtualView.IsSet(CheckEdit.LabelTextDecorationsProperty)) {
				this.AssignLabelTextDecorations();
			}
			if(this.VirtualView.IsSet(CheckEdit.PaddingProperty)) {
				this.AssignPadding();
			}
			control.EndInit();
		}
		void OnIconPropertyChanged(object sender, CheckEditIconPropertyChangedEventArgs e) {
			AssignCheckBoxDrawable();
		}
		/// <summary>
		/// Pushes IsChecked to the native view through the shared locker; null, false and true map
		/// to Indeterminate, Unchecked and Checked.
		/// </summary>
		void AssignValue() {
			locker.DoLockedActionIfNotLocked(() => {
				if(IsPlatformViewDisposed()) {
					return;
				}
				PlatformView.SetValue(this.VirtualView.IsChecked.ToCheckEditValue(), false);
			});
		}
		/// <summary>
		/// A label change can alter the measured size, so the MAUI element is told its platform
		/// size changed, as in the other layout setters.
		/// </summary>
		void AssignLabelText() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			this.PlatformView.Label = VirtualView.Label;
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}
		void AssignIsIntermediateValueUserInputted() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			this.PlatformView.IntermediateValueUserInputted = this.VirtualView.AllowIndeterminateInput;
		}
		/// <summary>
		/// Position and alignment are applied together because the checkbox gravity depends on
		/// both; see GetCheckboxGravity.
		/// </summary>
		void AssignCheckBoxPositionSettings() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			var container = this.VirtualView;
			var checkBoxPosition = container.CheckBoxPosition;
			var checkBoxAlignment = container.CheckBoxAlignment;
			this.PlatformView.CheckboxPosition = checkBoxPosition.ToNative();
			this.PlatformView.CheckboxGravity = ValueConverters.GetCheckboxGravity(checkBoxPosition, checkBoxAlignment);
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}
		void AssignLabelPositionSettings() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			var container = this.VirtualView;
			this.PlatformView.LabelGravity = ValueConverters.GetGravity(container.LabelHorizontalAlignment, container.LabelVerticalAlignment);
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}
		void AssignCheckBoxIndent() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			// The indent comes from the appearance and is passed as device-independent pixels, so
			// the native view scales it to the screen density.
			this.PlatformView.SetCheckboxIndent(ComplexUnitType.Dip, (float)this.VirtualView.ActualAppearance.CheckBoxIntent);
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}
		/// <summary>
		/// Cancels any earlier build first, so a slower earlier load can't overwrite a newer one.
		/// The build runs on the thread pool, and the returned task is discarded.
		/// </summary>
		void AssignCheckBoxDrawable() {
			CancelDrawableUpdate();
			cancellationTokenSource = new CancellationTokenSource();
			CancellationToken token = cancellationTokenSource.Token;
			_ = Task.Factory.StartNew(async () => {
				await UpdateCheckboxDrawableAsync(token);
			}).ConfigureAwait(false);
		}
		/// <summary>
		/// Colors don't change size, so these setters skip the PlatformSizeChanged call that
		/// layout-affecting setters make.
		/// </summary>
		void AssignCheckBoxColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.CheckBoxColor = (int)ActualAppearance.CheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignCheckedCheckBoxColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.CheckedCheckBoxColor = (int)ActualAppearance.CheckedCheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignDisabledCheckBoxColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.DisabledCheckBoxColor = (int)ActualAppearance.DisabledCheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignDisabledCheckedCheckBoxColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.DisabledCheckedCheckBoxColor = (int)ActualAppearance.DisabledCheckedCheckBoxColor.ToAndroidIconColorDX();
		}
		void AssignLabelColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.LabelTextColor = (int)ActualAppearance.LabelColor.ToAndroidIconColorDX();
		}
		void AssignDisabledLabelColor() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			PlatformView.DisabledLabelTextColor = (int)ActualAppearance.DisabledLabelColor.ToAndroidIconColorDX();
		}
		/// <summary>
		/// Uses defaultLabelTextSize as a "captured yet" flag. While the font is Default and
		/// nothing has been captured, the native view is left alone. The first custom font saves
		/// the native typeface and size and then applies the new ones. A later return to Default
		/// restores the saved pair, so the label goes back to its native look rather than a guessed
		/// one.
		/// </summary>
		void AssignLabelFontSettings() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			var container = VirtualView;
			Microsoft.Maui.Font font = FontBuilder.CreateFont(container.LabelFontAttributes, container.ActualAppearance.LabelFontFamily, container.ActualAppearance.LabelFontSize, container.FontAutoScalingEnabled);
			if(font == Microsoft.Maui.Font.Default && this.defaultLabelTextSize == 0) {
				return;
			}
			if(this.defaultLabelTextSize == 0) {
				this.defaultLabelTypeface = PlatformView.LabelTypeface;
				defaultLabelTextSize = PlatformView.LabelTextSize;
			}
			if(font == Microsoft.Maui.Font.Default) {
				PlatformView.LabelTypeface = this.defaultLabelTypeface;
				PlatformView.LabelTextSize = defaultLabelTextSize;
			} else {
				PlatformView.LabelTypeface = CustomViewExtensions.ConvertToTypeface(font, VirtualView);
				var fontSize = CustomViewExtensions.GetFontSize(font, VirtualView);
				PlatformView.SetLabelTextSize(fontSize.Unit, fontSize.Value);
			}
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}
		/// <summary>
		/// Sets or clears strikethrough and underline independently and leaves other paint flags
		/// untouched. For example, Underline alone clears StrikeThruText and sets UnderlineText.
		/// </summary>
		void AssignLabelTextDecorations() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			Microsoft.Maui.TextDecorations textDecorations = VirtualView.LabelTextDecorations;
			if((textDecorations & Microsoft.Maui.TextDecorations.Strikethrough) == 0) {
				PlatformView.LabelPaintFlags &= ~PaintFlags.StrikeThruText;
			} else {
				PlatformView.LabelPaintFlags |= PaintFlags.StrikeThruText;
			}
			if((textDecorations & Microsoft.Maui.TextDecorations.Underline) == 0) {
				PlatformView.LabelPaintFlags &= ~PaintFlags.UnderlineText;
			} else {
				PlatformView.LabelPaintFlags |= PaintFlags.UnderlineText;
			}
		}
		/// <summary>
		/// Converts each side from dp to pixels with the display density, truncating to int. At
		/// density 2.0, a Left of 8 becomes 16 px. SetPaddingRelative treats Left as start and
		/// Right as end, so in right-to-left layouts the two sides swap.
		/// </summary>
		void AssignPadding() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			var paddingThickness = ActualAppearance.Padding;
			var displayMetrics = PlatformView.Context.Resources.DisplayMetrics;
			PlatformView.SetPaddingRelative(
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)paddingThickness.Left, displayMetrics),
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)paddingThickness.Top, displayMetrics),
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)paddingThickness.Right, displayMetrics),
				(int)TypedValue.ApplyDimension(ComplexUnitType.Dip, (float)paddingThickness.Bottom, displayMetrics));
			MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
		}
		/// <summary>
		/// Cancels, disposes and clears the source, so a second call does nothing. It is called
		/// before each new drawable build and on disconnect.
		/// </summary>
		protected void CancelDrawableUpdate() {
			if(cancellationTokenSource == null) {
				return;
			}
			cancellationTokenSource.Cancel();
			cancellationTokenSource.Dispose();
			cancellationTokenSource = null;
		}
		/// <summary>
		/// Builds a state-list drawable when any of the three images is set. Missing ones fall back
		/// to the native default glyphs, so every state still has an image. When no image is set,
		/// the drawable stays null and null is assigned.
		/// </summary>
		async Task UpdateCheckboxDrawableAsync(CancellationToken token) {
			var container = this.VirtualView;
			Microsoft.Maui.Controls.ImageSource? checkedImage = container.GetCheckedCheckBoxImage();
			Microsoft.Maui.Controls.ImageSource? uncheckedImage = container.GetUncheckedCheckBoxImage();
			Microsoft.Maui.Controls.ImageSource? indeterminateImage = container.GetIndeterminateCheckBoxImage();
			Drawable? checkboxDrawable = null;
			if(checkedImage != null || uncheckedImage != null || indeterminateImage != null) {
				var stateListDrawable = new StateListDrawable();
				Drawable indeterminateDrawable = indeterminateImage != null ? await indeterminateImage.ToPlatformImageAsync() : DevExpress.Android.Editors.CheckEdit.GetDefaultIndeterminateCheckboxDrawable(Context);
				Drawable checkedDrawable = checkedImage != null ? await checkedImage.ToPlatformImageAsync() : DevExpress.Android.Editors.CheckEdit.GetDefaultCheckedCheckboxDrawable(Context);
				Drawable uncheckedDrawable = uncheckedImage != null ? await uncheckedImage.ToPlatformImageAsync() : DevExpress.Android.Editors.CheckEdit.GetDefaultUncheckedCheckboxDrawable(Context);
				// StateListDrawable uses the first entry whose state set matches the view's state,
				// so this order decides which image wins when several match.
				stateListDrawable.AddState(DevExpress.Android.Editors.Constants.IndeterminateState.ToArray(), indeterminateDrawable);
				stateListDrawable.AddState(DevExpress.Android.Editors.Constants.CheckedState.ToArray(), checkedDrawable);
				stateListDrawable.AddState(DevExpress.Android.Editors.Constants.DefaultState.ToArray(), uncheckedDrawable);
				checkboxDrawable = stateListDrawable;
			}
			// The token is checked after the awaits and again on the dispatcher. A newer request
			// or a disconnect may have cancelled it in either gap.
			if(token.IsCancellationRequested)
				return;
#pragma warning disable CS8602
			// The native view is updated on the UI thread through the element's dispatcher,
			// because this method runs on a pool thread.
			this.VirtualView.Dispatcher.Dispatch(() => {
				if(token.IsCancellationRequested || IsPlatformViewDisposed()) {
					return;
				}
				this.PlatformView.CheckboxDrawable = checkboxDrawable;
				MauiReflection.VisualElement.PlatformSizeChanged(VirtualView);
			});
#pragma warning restore CS8602
		}
		/// <summary>
		/// Resets the captured-font flag for the new view and turns off clipping, so content drawn
		/// outside the padding or child bounds stays visible.
		/// </summary>
		protected override void Setup(DevExpress.Android.Editors.CheckEdit platformView) {
			base.Setup(platformView);
			this.defaultLabelTextSize = 0;
			platformView.SetClipToPadding(false);
			platformView.SetClipChildren(false);
		}
		protected override DevExpress.Android.Editors.CheckEdit CreateNativeView() {
			return new DevExpress.Android.Editors.CheckEdit(this.Context);
		}
		/// <summary>
		/// The listener shares the handler's locker. UpdateAll runs last, so the listener and icon
		/// handler are already attached when properties are applied.
		/// </summary>
		protected override void ConnectHandler(DevExpress.Android.Editors.CheckEdit nativeView) {
			base.ConnectHandler(nativeView);
			PlatformView.OnActionListener = new CheckEditListenerImplementation(VirtualView, locker);
			VirtualView.IconPropertyChanged += OnIconPropertyChanged;
			this.UpdateAll();
		}
		/// <summary>
		/// Cancels any pending drawable build, so its dispatched callback won't touch a view that
		/// has been detached.
		/// </summary>
		protected override void DisconnectHandler(DevExpress.Android.Editors.CheckEdit nativeView) {
			base.DisconnectHandler(nativeView);
			this.CancelDrawableUpdate();
			nativeView.OnActionListener = null;
			VirtualView.IconPropertyChanged -= OnIconPropertyChanged;
		}
		/// <summary>
		/// Maps a changed property name to its setter, and several names can share one setter.
		/// Names not listed here go to the base handler.
		/// </summary>
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) {
				return;
			}
			switch(property) {
				case nameof(CheckEdit.IsChecked):
					this.AssignValue();
					break;
				case nameof(CheckEdit.Label):
					this.AssignLabelText();
					break;
				case nameof(CheckEdit.AllowIndeterminateInput):
					this.AssignIsIntermediateValueUserInputted();
					break;
				case nameof(CheckEdit.CheckBoxPosition):
				case nameof(CheckEdit.CheckBoxAlignment):
					this.AssignCheckBoxPositionSettings();
					break;
				case nameof(CheckEdit.LabelHorizontalAlignment):
				case nameof(CheckEdit.LabelVerticalAlignment):
					this.AssignLabelPositionSettings();
					break;
				case nameof(CheckEdit.CheckBoxIndent):
					this.AssignCheckBoxIndent();
					break;
				case nameof(CheckEdit.UncheckedCheckBoxImage):
				case nameof(CheckEdit.CheckedCheckBoxImage):
				case nameof(CheckEdit.IndeterminateCheckBoxImage):
					this.AssignCheckBoxDrawable();
					break;
				case nameof(DevExpress.Maui.Editors.CheckEdit.CheckBoxColor):
					this.AssignCheckBoxColor();
					break;
				case nameof(DevExpress.Maui.Editors.CheckEdit.CheckedCheckBoxColor):
					this.AssignCheckedCheckBoxColor();
					break;
				case nameof(DevExpress.Maui.Editors.CheckEdit.DisabledCheckBoxColor):
					this.AssignDisabledCheckBoxColor();
					break;
				case nameof(DevExpress.Maui.Editors.CheckEdit.DisabledCheckedCheckBoxColor):
					this.AssignDisabledCheckedCheckBoxColor();
					break;
				case nameof(DevExpress.Maui.Editors.CheckEdit.LabelColor):
					this.AssignLabelColor();
					break;
				case nameof(DevExpress.Maui.Editors.CheckEdit.DisabledLabelColor):
					this.AssignDisabledLabelColor();
					break;
				case nameof(CheckEdit.FontAutoScalingEnabled):
				case nameof(CheckEdit.LabelFontSize):
				case nameof(CheckEdit.LabelFontAttributes):
				case nameof(CheckEdit.LabelFontFamily):
					this.AssignLabelFontSettings();
					break;
				case nameof(CheckEdit.LabelTextDecorations):
					this.AssignLabelTextDecorations();
					break;
				case nameof(CheckEdit.Padding):
					this.AssignPadding();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) {
				return;
			}
			AssignProperties();
		}
	}
}
