/*
 * Converts between MAUI editor values and native Android editor values. It covers the three-state
 * check value, the checkbox position, and the Android gravity flags for checkbox and label
 * alignment. Any unsupported enum value throws instead of falling back to a default.
 */
using Android.Views;
using DevExpress.Android.Editors;
using Microsoft.Maui;
using System;
using System.ComponentModel;
using TextAlignment = Microsoft.Maui.TextAlignment;
namespace DevExpress.Maui.Editors.Internal {
	internal static class ValueConverters {
		/// <summary>
		/// Null means indeterminate, so the three states of bool? map one to one. ToNullableBool
		/// reverses the mapping.
		/// </summary>
		public static DXCheckEditValue ToCheckEditValue(this bool? value) {
			if(value == null) {
				return DXCheckEditValue.Indeterminate;
			}
			if(value == false) {
				return DXCheckEditValue.Unchecked;
			}
			return DXCheckEditValue.Checked;
		}
		public static bool? ToNullableBool(this DXCheckEditValue value) {
			if(value == DXCheckEditValue.Checked) {
				return true;
			}
			if(value == DXCheckEditValue.Unchecked) {
				return false;
			}
			return null;
		}
		public static DXCheckBoxPosition ToNative(this CheckBoxPosition value) {
			switch(value) {
				case CheckBoxPosition.Start:
					return DXCheckBoxPosition.Start;
				case CheckBoxPosition.End:
					return DXCheckBoxPosition.End;
				case CheckBoxPosition.Top:
					return DXCheckBoxPosition.Top;
				case CheckBoxPosition.Bottom:
					return DXCheckBoxPosition.Bottom;
				default:
					throw new ArgumentOutOfRangeException(nameof(value), "The specified value is not supported.");
			}
		}
		/// <summary>
		/// Combines two flags. The position chooses the main edge: Start for side checkboxes, Top
		/// for top or bottom ones. The alignment then runs along the other axis. For example, Start
		/// with Center gives Start | CenterVertical, and Top with End gives Top | End.
		/// </summary>
		public static GravityFlags GetCheckboxGravity(CheckBoxPosition position, TextAlignment alignment) {
			var positionGravity = position switch {
				CheckBoxPosition.Start or CheckBoxPosition.End => GravityFlags.Start,
				CheckBoxPosition.Top or CheckBoxPosition.Bottom => GravityFlags.Top,
				_ => throw new InvalidEnumArgumentException("The specified 'position' value is not supported."),
			};
			var isSideCheckBox = position is CheckBoxPosition.Start or CheckBoxPosition.End;
			var alignmentGravity = alignment switch {
				TextAlignment.Start => isSideCheckBox ? GravityFlags.Top : GravityFlags.Start,
				TextAlignment.Center => isSideCheckBox ? GravityFlags.CenterVertical : GravityFlags.CenterHorizontal,
				TextAlignment.End => isSideCheckBox ? GravityFlags.Bottom : GravityFlags.End,
				_ => throw new InvalidEnumArgumentException("The specified 'alignment' value is not supported."),
			};
			return positionGravity | alignmentGravity;
		}
		/// <summary>
		/// Horizontal alignment maps to Start, CenterHorizontal or End, and vertical alignment to
		/// Top, CenterVertical or Bottom. For example, Center and End give CenterHorizontal |
		/// Bottom.
		/// </summary>
		public static GravityFlags GetGravity(TextAlignment horizontalAlignment, TextAlignment verticalAlignment) {
			var horizontalGravity = horizontalAlignment switch {
				TextAlignment.Start => GravityFlags.Start,
				TextAlignment.Center => GravityFlags.CenterHorizontal,
				TextAlignment.End => GravityFlags.End,
				_ => throw new InvalidEnumArgumentException("The specified 'horizontalAlignment' value is not supported."),
			};
			var verticalGravity = verticalAlignment switch {
				TextAlignment.Start => GravityFlags.Top,
				TextAlignment.Center => GravityFlags.CenterVertical,
				TextAlignment.End => GravityFlags.Bottom,
				_ => throw new InvalidEnumArgumentException("The specified 'verticalAlignment' value is not supported."),
			};
			return horizontalGravity | verticalGravity;
		}
	}
}
