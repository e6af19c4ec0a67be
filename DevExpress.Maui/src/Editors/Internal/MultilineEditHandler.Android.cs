/*
 * Binds a MAUI MultilineEdit to the native multiline editor, adding line-count limits, autofill
 * hints and a multiline keyboard on top of the base text-editor handling. UpdateValue handles one
 * changed property and UpdateAll applies every setting, and each stops once the native view is
 * disposed. The keyboard type sets the default IME action, which decides which editor actions
 * reach the base handler.
 */
using DevExpress.Maui.Editors.Android.Internal;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace DevExpress.Maui.Editors.Internal {
	public class MultilineEditHandler : TextEditBaseHandler<MultilineEdit, DevExpress.Android.Editors.MultilineEdit> {
		protected override global::Android.Views.InputMethods.ImeAction DefaultImeOptions {
			get {
				// The low four bits of InputType hold the input class; plain text asks for no IME
				// action, and any other class gets Done.
				if(((int)Control.InputType & 0x0000000f) == (int)global::Android.Text.InputTypes.ClassText) {
					return global::Android.Views.InputMethods.ImeAction.None;
				}
				return global::Android.Views.InputMethods.ImeAction.Done;
			}
		}
		protected override DevExpress.Android.Editors.MultilineEdit CreateNativeView() {
			return new DevExpress.Android.Editors.MultilineEdit(Context!);
		}
		public override void UpdateValue(string property) {
			// Returning here also skips the base handler for every property.
			if(IsPlatformViewDisposed()) return;
			switch(property) {
				case "MinLineCount":
					UpdateMinLineCount();
					break;
				case "MaxLineCount":
					UpdateMaxLineCount();
					break;
				case nameof(MultilineEdit.AutofillContentType):
					UpdateAutofillHints();
					break;
				default:
					base.UpdateValue(property);
					break;
			}
		}
		protected override void UpdateAll() {
			if(IsPlatformViewDisposed()) return;
			base.UpdateAll();
			UpdateMinLineCount();
			UpdateMaxLineCount();
			// Autofill hints are pushed only when the property was explicitly set, leaving the
			// native default otherwise.
			if(Element.IsSet(MultilineEdit.AutofillContentTypeProperty)) {
				UpdateAutofillHints();
			}
		}
		void UpdateMinLineCount() {
			if(IsPlatformViewDisposed()) return;
			Control.MinLineCount = Element.MinLineCount;
		}
		void UpdateMaxLineCount() {
			if(IsPlatformViewDisposed()) return;
			Control.MaxLineCount = Element.MaxLineCount;
		}
		void UpdateAutofillHints() {
			if(IsPlatformViewDisposed()) return;
			// Autofill hints need Android 8.0 (API 26) or later.
			if(Control == null || (int)global::Android.OS.Build.VERSION.SdkInt < (int)global::Android.OS.BuildVersionCodes.O) {
				return;
			}
			var hints = Element.AutofillContentType.ToAutofillHints();
			Control.SetAutofillHints(new[] { hints });
			// An empty hint marks the view as not important for autofill.
			Control.ImportantForAutofill = string.IsNullOrEmpty(hints) ? global::Android.Views.ImportantForAutofill.No : global::Android.Views.ImportantForAutofill.Yes;
		}
		protected override void UpdateKeyboard() {
			if(IsPlatformViewDisposed()) return;
			// The multiline flag is always added to the chosen keyboard type, and the return key
			// is refreshed because DefaultImeOptions reads InputType.
			Control.InputType = Element.Keyboard.ToInputType() | global::Android.Text.InputTypes.TextFlagMultiLine;
			UpdateReturnType();
		}
		protected override bool OnEditorAction([global::Android.Runtime.GeneratedEnum] global::Android.Views.InputMethods.ImeAction actionId) {
			// None and Unspecified are never treated as handled, so the base action does not run
			// for them.
			return actionId != global::Android.Views.InputMethods.ImeAction.None && actionId != global::Android.Views.InputMethods.ImeAction.Unspecified && base.OnEditorAction(actionId);
		}
	}
}
