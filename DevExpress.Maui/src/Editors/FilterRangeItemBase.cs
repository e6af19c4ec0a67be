/*
 * Holds the shared editor appearance settings of range filter items as bindable properties. The
 * background, text, border and focused border colors default to null, the font size defaults to 0,
 * and the box mode defaults to Outlined. The inherited AllowTap is shadowed by a read-only value,
 * and its virtual bindable property is withheld.
 */
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors {
	using System.ComponentModel;
	using DevExpress.Maui.Core;
	using Microsoft.Maui.Controls;
	public abstract class FilterRangeItemBase : FilterFormItemBase {
		static readonly DevExpress.Maui.Core.Internal.BPRegistrar<FilterRangeItemBase> builder = new DevExpress.Maui.Core.Internal.BPRegistrar<FilterRangeItemBase>();
		public static readonly BindableProperty EditorBackgroundColorProperty = builder.Create(nameof(EditorBackgroundColor), (Color)null);
		public Color EditorBackgroundColor {
			get => (Color)GetValue(EditorBackgroundColorProperty);
			set => SetValue(EditorBackgroundColorProperty, value);
		}
		public static readonly BindableProperty EditorTextColorProperty = builder.Create(nameof(EditorTextColor), (Color)null);
		public Color EditorTextColor {
			get => (Color)GetValue(EditorTextColorProperty);
			set => SetValue(EditorTextColorProperty, value);
		}
		public static readonly BindableProperty EditorBorderColorProperty = builder.Create(nameof(EditorBorderColor), (Color)null);
		public Color EditorBorderColor {
			get => (Color)GetValue(EditorBorderColorProperty);
			set => SetValue(EditorBorderColorProperty, value);
		}
		public static readonly BindableProperty EditorFocusedBorderColorProperty = builder.Create(nameof(EditorFocusedBorderColor), (Color)null);
		public Color EditorFocusedBorderColor {
			get => (Color)GetValue(EditorFocusedBorderColorProperty);
			set => SetValue(EditorFocusedBorderColorProperty, value);
		}
		internal static readonly BindableProperty EditorTextFontSizeProperty = builder.Create(nameof(EditorTextFontSize), 0d);
		/// <summary>
		/// FontSizeConverter lets XAML set the size from a string, such as a number or a named font
		/// size.
		/// </summary>
		[TypeConverter(typeof(FontSizeConverter))]
		internal double EditorTextFontSize {
			get => (double)GetValue(EditorTextFontSizeProperty);
			set => SetValue(EditorTextFontSizeProperty, value);
		}
		public static readonly BindableProperty EditorBoxModeProperty = builder.Create(nameof(EditorBoxMode), BoxMode.Outlined);
		public BoxMode EditorBoxMode {
			get => (BoxMode)GetValue(EditorBoxModeProperty);
			set => SetValue(EditorBoxModeProperty, value);
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool? AllowTap { get { return base.AllowTap; } }
		/// <summary>
		/// Returning null gives the base no bindable property for AllowTap on this type.
		/// </summary>
		protected override BindableProperty AllowTapVirtualProperty { get { return null; } }
	}
}
