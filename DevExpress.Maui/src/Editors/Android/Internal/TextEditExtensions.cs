/*
 * Maps a MAUI ReturnType to the Android IME action used for the keyboard's action key.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using global::Android.Views.InputMethods;
	using Java.Lang;
	using Microsoft.Maui;
	static class TextEditExtensions {
		/// <summary>
		/// Default maps to Unspecified. Any value not listed throws NotImplementedException, which
		/// names the value.
		/// </summary>
		public static ImeAction ToAndroidImeAction(this ReturnType returnType) {
			switch(returnType) {
			case ReturnType.Next:
				return ImeAction.Next;
			case ReturnType.Search:
				return ImeAction.Search;
			case ReturnType.Done:
				return ImeAction.Done;
			case ReturnType.Go:
				return ImeAction.Go;
			case ReturnType.Send:
				return ImeAction.Send;
			case ReturnType.Default:
				return ImeAction.Unspecified;
			}
			throw new NotImplementedException($"ReturnType {returnType} not supported");
		}
	}
}
