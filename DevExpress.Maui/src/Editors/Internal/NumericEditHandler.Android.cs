/*
 * Connects a NumericEdit element to the Android numeric editor view, with the element's Manager
 * holding the value, the limits and the edited text. UpdateAll pushes every property to the native
 * view, hooks the native text and icon-click events and the Manager's TextChanged, and finally
 * copies Manager.Text into the view; DisconnectHandler unhooks those same subscriptions. Typed
 * text flows from the native TextChanged into Manager.Text, and UpdateText writes the Manager's
 * text back only when it differs from the view's. Later property changes arrive through
 * UpdateValue, which forwards each one to the Manager or the view and recomputes the up/down icon
 * enabled state wherever value, limits, looping or enabled change. A small extension maps the
 * element's icon alignment to native icon positions.
 */
using System;
using System.ComponentModel;
using Android.OS;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Internal.ComponentModel;
using Microsoft.Maui.Platform;
using ManagerUpDownIconPosition = DevExpress.Maui.Editors.UpDownIconAlignment;
namespace DevExpress.Maui.Editors.Internal {
	public class NumericEditHandler : EditBaseHandler<NumericEdit, DevExpress.Android.Editors.NumericEdit> {
		/// <summary>
		/// Native affix text size and typeface, captured the first time a non-default affix font is
		/// applied; zero means nothing has been captured yet, so a later return to the default font
		/// can restore these values.
		/// </summary>
		float defaultAffixFontTextSize;
		global::Android.Graphics.Typeface defaultAffixTextTypeface;

		protected override bool RequiresInputModeChange => true;
		internal override INumericEditController Controller => Element;
		protected override DevExpress.Android.Editors.NumericEdit CreateNativeView() => new DevExpress.Android.Editors.NumericEdit(Context);
		protected override void ConnectHandler(DevExpress.Android.Editors.NumericEdit nativeView) {
			// The separator is set before base.ConnectHandler, so it is already in place when the
			// base connection runs.
			Control.DecimalSeparator = Element.Manager.DecimalSeparatorChar;
			base.ConnectHandler(nativeView);
		}
		protected override void DisconnectHandler(DevExpress.Android.Editors.NumericEdit nativeView) {
			base.DisconnectHandler(nativeView);
			if(nativeView != null) {
				nativeView.TextChanged -= TextChanged;
				nativeView.UpClicked -= UpClicked;
				nativeView.DownClicked -= DownClicked;
				nativeView.ClearClicked -= ClearClicked;
			}
			// Matches the subscription made at the end of UpdateAll, so the Manager no longer
			// calls back into this handler.
			Element.Manager.TextChanged -= OnManagerTextChanged;
		}
		void OnManagerTextChanged(object sender, EventArgs e) {
			UpdateText();
		}
		protected override void HandlePlatformFocusChange(bool hasFocus) {
			if(IsPlatformViewDisposed()) return;
			base.HandlePlatformFocusChange(hasFocus);
			// With select-all-on-focus off and a display format set, the caret goes to the end of
			// the text; for example, text "12.50" puts the caret at index 5.
			if(hasFocus && !Element.SelectValueOnFocus) {
				if(!string.IsNullOrEmpty(Element.DisplayFormat)) {
					Control.SetSelection(Control.Text.Length);
				}
			}
		}
		void TextChanged(object sender, TextChangedEventArgs e) {
			// The native text becomes the Manager's text; if the Manager's text then differs from
			// the view's, UpdateText writes it back to the view.
			Element.Manager.Text = e.Text.ToString();
			UpdateText();
			UpdateUpDownIconsEnabled();
		}
		private void UpdateText() {
			if(IsPlatformViewDisposed()) return;
			// Skipping identical text avoids a needless write and size notification, and stops the
			// write-back from repeating text the view already shows.
			if(Control.Text == Element.Manager.Text) return;
			Control.Text = Element.Manager.Text;
			// A new text can change the control's measured width, so MAUI is told its platform
			// size changed.
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdateUpDownIconsEnabled() {
			if(IsPlatformViewDisposed()) return;
			// Up is enabled unless the value sits at MaxValue, which looping overrides; a disabled
			// element disables both. For example, Value 10, MaxValue 10, MinValue 0 and no looping
			// give up disabled and down enabled.
			Control.UpImageEnabled = (Element.Value != Element.MaxValue || Element.AllowLooping) && Element.IsEnabled;
			Control.DownImageEnabled = (Element.Value != Element.MinValue || Element.AllowLooping) && Element.IsEnabled;
		}
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(NumericEdit.AllowNullValue):
					Element.Manager.AllowNullValue = Element.AllowNullValue;
					break;
				case nameof(NumericEdit.SelectValueOnFocus):
					Control.SetSelectAllOnFocus(Element.SelectValueOnFocus);
					break;
				case nameof(NumericEdit.DisplayFormat):
					UpdateDisplayFormat();
					SetDisplayTextFromNative();
					break;
				case nameof(NumericEdit.AllowLooping):
					Element.Manager.AllowLooping = Element.AllowLooping;
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.MaxDecimalDigitCount):
					Control.MaxDecimalDigitCount = Element.MaxDecimalDigitCount;
					break;
				case nameof(NumericEdit.Value):
					// The Manager gets the new value first, so the display text and the icon state
					// below are derived from it.
					Element.Manager.Value = Element.Value;
					SetDisplayTextFromNative();
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.MinValue):
					Element.Manager.MinValue = Element.MinValue;
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.MaxValue):
					Element.Manager.MaxValue = Element.MaxValue;
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.UpDownIconAlignment):
					UpdateUpDownIconAlignment();
					break;
				case nameof(NumericEdit.UpIcon):
					UpdateUpIcon();
					break;
				case nameof(NumericEdit.DownIcon):
					UpdateDownIcon();
					break;
				case nameof(NumericEdit.IsUpDownIconVisible):
					UpdateUpIconVisibility();
					UpdateDownIconVisibility();
					break;
				case nameof(NumericEdit.DownIconColor):
					UpdateDownIconColor();
					break;
				case nameof(NumericEdit.UpIconColor):
					UpdateUpIconColor();
					break;
				case nameof(NumericEdit.IsReadOnly):
					UpdateReadOnly();
					break;
				case nameof(NumericEdit.IsEnabled):
					// Enabled state also gates the up/down icons, so they are recomputed after the
					// base update.
					base.UpdateValue(property);
					UpdateUpDownIconsEnabled();
					break;
				case nameof(NumericEdit.Prefix):
					UpdatePrefix();
					break;
				case nameof(NumericEdit.Suffix):
					UpdateSuffix();
					break;
				case nameof(NumericEdit.AffixIndent):
					UpdateAffixIndent();
					break;
				case nameof(NumericEdit.AffixFontSize):
				case nameof(NumericEdit.AffixFontAttributes):
				case nameof(NumericEdit.AffixFontFamily):
				// All four properties feed the same FontBuilder call, so each one rebuilds the
				// whole affix font.
				case nameof(NumericEdit.FontAutoScalingEnabled):
					UpdateAffixFont();
					break;
				case nameof(NumericEdit.AffixColor):
					UpdateAffixColor();
					break;
				case nameof(NumericEdit.DisabledAffixColor):
					UpdateDisabledAffixColor();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		/// <summary>
		/// Increment and decrement icon changes refresh the up and down icons; every other icon
		/// type goes to the base handler.
		/// </summary>
		internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
			switch(e.IconType) {
				case IconType.IncValue: UpdateUpIcon(); break;
				case IconType.DecValue: UpdateDownIcon(); break;
				default: base.OnIconPropertyChanged(sender, e); break;
			}
		}
		void UpdateReadOnly() {
			if(IsPlatformViewDisposed()) return;
			Control.ReadOnly = Element.IsReadOnly;
		}
		void UpdateUpIconVisibility() {
			if(IsPlatformViewDisposed()) return;
			Control.UpIconVisible = Element.IsUpDownIconVisible;
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdateDownIconVisibility() {
			if(IsPlatformViewDisposed()) return;
			Control.DownIconVisible = Element.IsUpDownIconVisible;
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdateUpIcon() {
			if(IsPlatformViewDisposed()) return;
			// The callback receives the resolved drawable, assigns it and then reapplies the up
			// icon's visibility.
			UpdateIconCore(Element.GetUpIcon(), d => {
				Control.UpIcon = d;
				UpdateUpIconVisibility();
			});
		}
		void UpdateDownIcon() {
			if(IsPlatformViewDisposed()) return;
			UpdateIconCore(Element.GetDownIcon(), d => {
				Control.DownIcon = d;
				UpdateDownIconVisibility();
			});
		}
		void UpdateUpDownIconAlignment() {
			if(IsPlatformViewDisposed()) return;
			Control.UpDownIconPosition = Element.UpDownIconAlignment.ToAndroid();
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			UpdateDisplayFormat();
			UpdateUpDownIconAlignment();
			// When a custom up icon is set, it is hidden here and made visible again by
			// UpdateUpIcon's callback once the drawable is assigned; without one, visibility is
			// applied at once. The down icon follows the same pattern.
			if(Element.GetUpIcon() is not null)
				Control.UpIconVisible = false;
			else
				UpdateUpIconVisibility();
			if(Element.GetDownIcon() is not null)
				Control.DownIconVisible = false;
			else
				UpdateDownIconVisibility();
			UpdateUpIcon();
			UpdateDownIcon();
			UpdateReadOnly();
			UpdateUpDownIconsEnabled();
			UpdatePrefix();
			UpdateSuffix();
			UpdateAffixIndent();
			UpdateAffixFont();
			UpdateAffixColor();
			UpdateDisabledAffixColor();
			Control.SetSelectAllOnFocus(Element.SelectValueOnFocus);
			// Native events are hooked only after the view state is configured; DisconnectHandler
			// removes each of these four.
			Control.TextChanged += TextChanged;
			Control.UpClicked += UpClicked;
			Control.DownClicked += DownClicked;
			Control.ClearClicked += ClearClicked;
			// Null handling and looping are configured on the Manager before the value and the
			// limits it is checked against.
			Element.Manager.AllowNullValue = Element.AllowNullValue;
			Element.Manager.AllowLooping = Element.AllowLooping;
			Element.Manager.Value = Element.Value;
			Element.Manager.MinValue = Element.MinValue;
			Element.Manager.MaxValue = Element.MaxValue;
			Control.MaxDecimalDigitCount = Element.MaxDecimalDigitCount;
			Element.Manager.TextChanged += OnManagerTextChanged;
			// The view's text is set last, after syncing is wired in both directions.
			Control.Text = Element.Manager.Text;
		}
		protected override void UpdateIconsColors() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateIconsColors();
			UpdateDownIconColor();
			UpdateUpIconColor();
		}
		protected override void UpdateDisabledIconsColor() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateDisabledIconsColor();
			// Both the up and the down disabled colors come from the single DisabledIconColor of
			// the appearance.
			Control.DisabledDownIconColor = (int)DXColorExtensions.ToAndroidIconColorDX(ActualAppearance.DisabledIconColor);
			Control.DisabledUpIconColor = (int)DXColorExtensions.ToAndroidIconColorDX(ActualAppearance.DisabledIconColor);
		}
		internal override void UpdateAllFonts() {
			base.UpdateAllFonts();
			UpdateAffixFont();
		}
		void ClearClicked(object sender, EventArgs e) {
			((IEditController)Controller).SendClearIconClicked();
		}
		void DownClicked(object sender, EventArgs e) {
			Controller.SendDownIconClicked();
		}
		void UpClicked(object sender, EventArgs e) {
			Controller.SendUpIconClicked();
		}
		void UpdateAffixFont() {
			if(IsPlatformViewDisposed()) return;
			var font = FontBuilder.CreateFont(Element.AffixFontAttributes, Element.AffixFontFamily, Element.ActualAppearance.AffixFontSize, Element.FontAutoScalingEnabled);
			// A default font with nothing captured means the native affix font was never changed,
			// so there is nothing to restore.
			if(font == Microsoft.Maui.Font.Default && defaultAffixFontTextSize == 0)
				return;
			// The first non-default font captures the native defaults before they are overwritten.
			if(defaultAffixFontTextSize == 0) {
				defaultAffixTextTypeface = Control.AffixTypeface;
				defaultAffixFontTextSize = Control.AffixTextSize;
			}
			if(font == Microsoft.Maui.Font.Default) {
				Control.AffixTypeface = defaultAffixTextTypeface;
				// The captured size is reapplied in pixels.
				Control.SetAffixTextSize(global::Android.Util.ComplexUnitType.Px, defaultAffixFontTextSize);
			} else {
				Control.AffixTypeface = font.ConvertToTypeface(Element);
				// Size and unit come from the MAUI font, so scaled and unscaled sizes both pass
				// through unchanged.
				var fontSize = CustomViewExtensions.GetFontSize(font, Element);
				Control.SetAffixTextSize(fontSize.Unit, fontSize.Value);
			}
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdateAffixIndent() {
			if(IsPlatformViewDisposed()) return;
			// The indent from the appearance is applied in device-independent pixels.
			Control.SetAffixIndent((float)Element.ActualAppearance.AffixIndent, global::Android.Util.ComplexUnitType.Dip);
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdatePrefix() {
			if(IsPlatformViewDisposed()) return;
			Control.Prefix = Element.Prefix;
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdateSuffix() {
			if(IsPlatformViewDisposed()) return;
			Control.Suffix = Element.Suffix;
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdateAffixColor() {
			if(IsPlatformViewDisposed()) return;
			Control.AffixColor = (int)Element.ActualAppearance.AffixColor.ToAndroidColor();
		}
		void UpdateDisabledAffixColor() {
			if(IsPlatformViewDisposed()) return;
			Control.DisabledAffixColor = (int)Element.ActualAppearance.DisabledAffixColor.ToAndroidColor();
		}
		void UpdateDownIconColor() {
			if(IsPlatformViewDisposed()) return;
			Control.DownIconColor = (int)Element.ActualAppearance.DownIconColor.ToAndroidIconColorDX();
		}
		void UpdateUpIconColor() {
			if(IsPlatformViewDisposed()) return;
			Control.UpIconColor = (int)Element.ActualAppearance.UpIconColor.ToAndroidIconColorDX();
		}
		void UpdateDisplayFormat() {
			if(IsPlatformViewDisposed()) return;
			var nativeView = Control;
			// The formatter is created once, around the Manager; later calls only change the
			// format string.
			if(nativeView.DisplayTextFormatter == null)
				nativeView.DisplayTextFormatter = new DisplayTextNumericProvider(Element.Manager);
			nativeView.Format = Element.DisplayFormat;
		}
	}
	/// <summary>
	/// Start puts both icons at the start, End puts both at the end, and Both puts down at the
	/// start and up at the end; any other value throws NotImplementedException.
	/// </summary>
	static class ToAndroidExtensions {
		public static DXNumericEditIconPosition ToAndroid(this ManagerUpDownIconPosition alignment) {
			return alignment switch {
				ManagerUpDownIconPosition.Start => DXNumericEditIconPosition.DownStartUpStart,
				ManagerUpDownIconPosition.End => DXNumericEditIconPosition.DownEndUpEnd,
				ManagerUpDownIconPosition.Both => DXNumericEditIconPosition.DownStartUpEnd,
				_ => throw new NotImplementedException($"Unexpected UpDownIconAlignment: {alignment}")
			};
		}
	}
}
