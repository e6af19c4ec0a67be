/*
 * Shows and hides the Android soft keyboard for a view through the InputMethodManager system
 * service, and maps MAUI Keyboard instances to DXKeyboardType.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using DevExpress.Android.Editors;
	using global::Android.Content;
	using global::Android.Views;
	using global::Android.Views.InputMethods;
	using Java.Lang;
	using Microsoft.Maui;

	static class KeyboardManager {
		public static void ShowKeyboard(this View inputView) {
			ArgumentNullException.ThrowIfNull(inputView, nameof(inputView));
			// The using block disposes the service wrapper after each call. A missing service
			// turns the call into a no-op.
			using (var imm = inputView.Context.GetSystemService(Context.InputMethodService) as InputMethodManager) {
				if (imm == null)
					return;
				//NOTE: must force, otherwise will get "Request Ignored, window has no focus"
				imm.ShowSoftInput(inputView, ShowFlags.Forced);
			}
		}

		public static void HideKeyboard(this View inputView) {
			ArgumentNullException.ThrowIfNull(inputView, nameof(inputView));
			using (var imm = inputView.Context.GetSystemService(Context.InputMethodService) as InputMethodManager) {
				// A view that is not attached to a window has no token, so hiding is skipped.
				var windowToken = inputView.WindowToken;
				if (windowToken != null && imm != null) {
					imm.HideSoftInputFromWindow(windowToken, HideSoftInputFlags.None);
				}
			}
		}

		/// <summary>
		/// Each check compares against a static Keyboard instance. Any keyboard not listed, such as
		/// one created from flags, falls back to Default.
		/// </summary>
		public static DXKeyboardType ToAndroidKeyboard(this Keyboard self) {
			if (self == Keyboard.Default) { return DXKeyboardType.Default; }
			if (self == Keyboard.Chat) { return DXKeyboardType.Chat; }
			if (self == Keyboard.Email) { return DXKeyboardType.Email; }
			if (self == Keyboard.Numeric) { return DXKeyboardType.Numeric; }
			if (self == Keyboard.Telephone) { return DXKeyboardType.Phone; }
			if (self == Keyboard.Text) { return DXKeyboardType.Text; }
			if (self == Keyboard.Url) { return DXKeyboardType.Uri; }
			return DXKeyboardType.Default;
		}
	}
}
