/*
 * Connects a PasswordEdit element to the Android password editor, forwarding the password icons,
 * their colors and autofill hints, and passing every other property to the text-edit base handler.
 * The show and hide icons are merged into one native icon: when only one exists it is used alone,
 * and when both exist they form a state list in which the checked state shows the hide icon.
 * UpdateAll applies the base state, then icon visibility and the merged icon, and sets autofill
 * hints only when the element has the property explicitly set.
 */
using Android.OS;
using DevExpress.Android.Editors;
using DevExpress.Maui.Controls.Android.Internal;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Internal.ComponentModel;
using AndroidX.AppCompat.Widget;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Graphics.Platform;
using Microsoft.Maui.Platform;
using Size = Microsoft.Maui.Graphics.Size;
using Point = Microsoft.Maui.Graphics.Point;
using Constants = DevExpress.Maui.Editors.Android.Internal.Constants;
namespace DevExpress.Maui.Editors.Internal {
	public class PasswordEditHandler : TextEditBaseHandler<PasswordEdit, DevExpress.Android.Editors.PasswordEdit> {
		protected override DevExpress.Android.Editors.PasswordEdit CreateNativeView() => new DevExpress.Android.Editors.PasswordEdit(Context);
		public override void UpdateValue(string property) {
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case nameof(PasswordEdit.ShowPasswordIcon):
				case nameof(PasswordEdit.HidePasswordIcon):
					UpdatePasswordIcon();
					break;
				case nameof(PasswordEdit.PasswordIconVisibility):
					UpdatePasswordIconVisibility();
					break;
				case nameof(PasswordEdit.PasswordIconColor):
					UpdatePasswordIconColor();
					break;
				case nameof(PasswordEdit.AutofillContentType):
					UpdateAutofillHints();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		internal override void OnIconPropertyChanged(object sender, IconPropertyChangedArgs e) {
			var iconType = e.IconType;
			// A change to either icon rebuilds the merged icon, since both feed the same native
			// drawable.
			if(iconType is IconType.ShowPasswordValue or IconType.HidePasswordValue)
				UpdatePasswordIcon();
			else
				base.OnIconPropertyChanged(sender, e);
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			// A custom show icon keeps the password icon hidden until UpdatePasswordIcon's
			// callback assigns the drawable and reapplies the element's visibility.
			if(Element.GetShowPasswordIcon() is not null)
				Control.PasswordIconVisibility = global::DevExpress.Android.Editors.DXIconVisibility.Never;
			else
				UpdatePasswordIconVisibility();
			UpdatePasswordIcon();
			// Autofill is touched only when the property is explicitly set, so the native defaults
			// stay otherwise.
			if(Element.IsSet(PasswordEdit.AutofillContentTypeProperty))
				UpdateAutofillHints();
		}
		protected override void UpdateIconsColors() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateIconsColors();
			UpdatePasswordIconColor();
		}
		protected override void UpdateDisabledIconsColor() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateDisabledIconsColor();
			Control.DisabledPasswordIconColor = (int)DXColorExtensions.ToAndroidIconColorDX(ActualAppearance.DisabledIconColor);
		}
		void UpdatePasswordIcon() {
			if(IsPlatformViewDisposed()) return;
			// The callback receives d1 for the show icon and d2 for the hide icon; a missing one
			// falls back to the other, and both missing clears the icon.
			UpdateIconCore(Element.GetShowPasswordIcon(), Element.HidePasswordIcon, (d1, d2) => {
				if(d1 == null && d2 == null) {
					Control.PasswordVisibilityIcon = null;
					UpdatePasswordIconVisibility();
					return;
				}
				if(d1 == null) {
					Control.PasswordVisibilityIcon = d2;
					UpdatePasswordIconVisibility();
					return;
				}
				if(d2 == null) {
					Control.PasswordVisibilityIcon = d1;
					UpdatePasswordIconVisibility();
					return;
				}
				var stateListDrawable = new global::Android.Graphics.Drawables.StateListDrawable();
				// StateListDrawable uses the first matching entry, so the checked entry goes ahead
				// of the default one.
				stateListDrawable.AddState(Constants.CheckedState, d2);
				stateListDrawable.AddState(Constants.DefaultState, d1);
				Control.PasswordVisibilityIcon = stateListDrawable;
				UpdatePasswordIconVisibility();
			});
		}
		void UpdatePasswordIconVisibility() {
			if(IsPlatformViewDisposed()) return;
			Control.PasswordIconVisibility = Element.PasswordIconVisibility.ToAndroid();
			MauiReflection.VisualElement.PlatformSizeChanged(Element);
		}
		void UpdatePasswordIconColor() {
			if(IsPlatformViewDisposed()) return;
			Control.PasswordIconColor = (int)DXColorExtensions.ToAndroidIconColorDX(Element.ActualAppearance.PasswordIconColor);
		}
		void UpdateAutofillHints() {
			if(IsPlatformViewDisposed()) return;
			// Autofill hints need Android API level 26 or later, so older devices skip this.
			if(Control == null || (int)Build.VERSION.SdkInt < 26) return;
			string hints = Element.AutofillContentType.ToAutofillHints();
			Control.SetAutofillHints(new string[] { hints });
			// An empty hint string marks the view as not important for autofill; otherwise it is
			// marked important.
			Control.ImportantForAutofill = string.IsNullOrEmpty(hints) ? global::Android.Views.ImportantForAutofill.No : global::Android.Views.ImportantForAutofill.Yes;
		}
	}
}
