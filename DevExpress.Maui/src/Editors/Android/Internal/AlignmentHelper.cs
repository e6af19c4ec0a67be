/*
 * Translates MAUI alignment values into Android GravityFlags. Each method is a plain switch and
 * throws ArgumentException for any value it does not list, such as an out-of-range integer cast to
 * the enum.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using global::Android.Views;
	using Microsoft.Maui;
	using Microsoft.Maui.Controls;
	using Microsoft.Maui.Controls.Handlers.Compatibility;
	using Microsoft.Maui.Graphics;
	using Microsoft.Maui.Platform;
	using Size = Microsoft.Maui.Graphics.Size;

	static class AlignmentHelper {
		/// <summary>
		/// Only the vertical position follows the alignment, and the horizontal part is always
		/// centered. Fill is treated the same as Center.
		/// </summary>
		public static GravityFlags ToGravity(this LayoutAlignment self) {
			switch(self) {
				case LayoutAlignment.Start: return GravityFlags.Top | GravityFlags.CenterHorizontal;
				case LayoutAlignment.End: return GravityFlags.Bottom | GravityFlags.CenterHorizontal;
				case LayoutAlignment.Center: return GravityFlags.Center;
				case LayoutAlignment.Fill: return GravityFlags.Center;
				default: throw new ArgumentException(@"Cannot convert the specified 'LayoutAlignment' value.", nameof(self));
			}
		}

		/// <summary>
		/// The vertical and horizontal mappings each return single-axis flags, so callers can OR
		/// them. For example, Start vertically with End horizontally gives Top | End.
		/// </summary>
		public static GravityFlags ToVerticalGravityFlag(this TextAlignment self) {
			switch (self) {
				case TextAlignment.Start: return GravityFlags.Top;
				case TextAlignment.End: return GravityFlags.Bottom;
				case TextAlignment.Center : return GravityFlags.CenterVertical;
				default: throw new ArgumentException(@"Cannot convert the specified 'TextAlignment' value.", nameof(self));
			}
		}
		public static GravityFlags ToHorizontalGravityFlag(this TextAlignment self) {
			switch (self) {
				case TextAlignment.Start: return GravityFlags.Start;
				case TextAlignment.End: return GravityFlags.End;
				case TextAlignment.Center : return GravityFlags.CenterHorizontal;
				default: throw new ArgumentException(@"Cannot convert the specified 'TextAlignment' value.", nameof(self));
			}
		}
	}
}
