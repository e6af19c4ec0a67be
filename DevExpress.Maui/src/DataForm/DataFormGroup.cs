/*
 * Describes one group of a data form as a bindable object. Each setting is a BindableProperty
 * created through one shared BPRegistrar, and a CLR property of the same name reads and writes it
 * through GetValue and SetValue. Most look settings start in a recognisable empty state: null,
 * NaN, or a nullable with no value. Padding instead starts at DataFormView.DefaultPadding, and
 * font auto-scaling starts at true. IsCollapsed binds two-way by default, and Items holds the
 * group's items.
 */
using System.Collections.Generic;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataForm {
    // The items of a form that share a GroupName, under one header; unset looks come from the form.
    public class DataFormGroup : BindableObject {
        /// <summary>
        /// All nineteen BindableProperty fields below are created through this one registrar, which
        /// is typed on DataFormGroup.
        /// </summary>
        static readonly BPRegistrar<DataFormGroup> register = new BPRegistrar<DataFormGroup>();
        public static readonly BindableProperty GroupNameProperty = register.Create<string>(nameof(GroupName), null);
        public static readonly BindableProperty HeaderTextProperty = register.Create<string>(nameof(HeaderText), null);
        /// <summary>
        /// This is the only property here created with defaultBindingMode TwoWay. A binding that
        /// names no mode therefore writes a collapse made in the UI back to its source.
        /// </summary>
        public static readonly BindableProperty IsCollapsedProperty = register.Create(nameof(IsCollapsed), false, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// A nullable bool keeps three states. Null means the group says nothing, which differs
        /// from an explicit false.
        /// </summary>
        public static readonly BindableProperty AllowCollapseProperty = register.Create<bool?>(nameof(AllowCollapse), null);
        public static readonly BindableProperty IsHeaderVisibleProperty = register.Create<bool?>(nameof(IsHeaderVisible), null);
        public static readonly BindableProperty CustomHeaderProperty = register.Create<View>(nameof(CustomHeader), null);
        public static readonly BindableProperty HeaderFontFamilyProperty = register.Create<string>(nameof(HeaderFontFamily), null);
        /// <summary>
        /// NaN is the starting value for the double settings here, as it is for
        /// RowSeparatorThickness and EditorHorizontalSpacing, so a value of 0 can still mean a real
        /// zero.
        /// </summary>
        public static readonly BindableProperty HeaderFontSizeProperty = register.Create(nameof(HeaderFontSize), double.NaN);
        public static readonly BindableProperty HeaderFontAttributesProperty = register.Create<FontAttributes?>(nameof(HeaderFontAttributes), null);
        /// <summary>
        /// Unlike the nullable settings, this starts as a real value, true, and stays true until
        /// set to false.
        /// </summary>
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        /// <summary>
        /// Color from Microsoft.Maui.Graphics is a reference type, so the color settings start as
        /// null rather than as some color.
        /// </summary>
        public static readonly BindableProperty HeaderBackgroundColorProperty = register.Create<Color>(nameof(HeaderBackgroundColor), null);
        public static readonly BindableProperty HeaderTextColorProperty = register.Create<Color>(nameof(HeaderTextColor), null);
        public static readonly BindableProperty ContentBackgroundColorProperty = register.Create<Color>(nameof(ContentBackgroundColor), null);
        /// <summary>
        /// This starts at DataFormView.DefaultPadding rather than an empty marker, so reading
        /// HeaderPadding cannot show whether it was set. BindableObject.IsSet can.
        /// </summary>
        public static readonly BindableProperty HeaderPaddingProperty = register.Create(nameof(HeaderPadding), DataFormView.DefaultPadding);
        public static readonly BindableProperty ContentPaddingProperty = register.Create(nameof(ContentPadding), DataFormView.DefaultPadding);
        public static readonly BindableProperty RowSeparatorColorProperty = register.Create<Color>(nameof(RowSeparatorColor), null);
        public static readonly BindableProperty RowSeparatorThicknessProperty = register.Create(nameof(RowSeparatorThickness), double.NaN);
        public static readonly BindableProperty IsLastRowSeparatorVisibleProperty = register.Create<bool?>(nameof(IsLastRowSeparatorVisible), null);
        public static readonly BindableProperty EditorHorizontalSpacingProperty = register.Create(nameof(EditorHorizontalSpacing), double.NaN);

        public string GroupName { get => (string)GetValue(GroupNameProperty); set => SetValue(GroupNameProperty, value); }
        public string HeaderText { get => (string)GetValue(HeaderTextProperty); set => SetValue(HeaderTextProperty, value); }
        /// <summary>
        /// The cast straight to bool is fine because the property was created with default false,
        /// so GetValue never yields null here.
        /// </summary>
        public bool IsCollapsed { get => (bool)GetValue(IsCollapsedProperty); set => SetValue(IsCollapsedProperty, value); }
        /// <summary>
        /// Casting to bool? passes a stored null through unchanged, which the plain bool properties
        /// could not hold.
        /// </summary>
        public bool? AllowCollapse { get => (bool?)GetValue(AllowCollapseProperty); set => SetValue(AllowCollapseProperty, value); }
        public bool? IsHeaderVisible { get => (bool?)GetValue(IsHeaderVisibleProperty); set => SetValue(IsHeaderVisibleProperty, value); }
        public View CustomHeader { get => (View)GetValue(CustomHeaderProperty); set => SetValue(CustomHeaderProperty, value); }
        public string HeaderFontFamily { get => (string)GetValue(HeaderFontFamilyProperty); set => SetValue(HeaderFontFamilyProperty, value); }
        /// <summary>
        /// NaN read back here means the group was given no font size.
        /// </summary>
        public double HeaderFontSize { get => (double)GetValue(HeaderFontSizeProperty); set => SetValue(HeaderFontSizeProperty, value); }
        public FontAttributes? HeaderFontAttributes { get => (FontAttributes?)GetValue(HeaderFontAttributesProperty); set => SetValue(HeaderFontAttributesProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public Color HeaderBackgroundColor { get => (Color)GetValue(HeaderBackgroundColorProperty); set => SetValue(HeaderBackgroundColorProperty, value); }
        public Color HeaderTextColor { get => (Color)GetValue(HeaderTextColorProperty); set => SetValue(HeaderTextColorProperty, value); }
        public Color ContentBackgroundColor { get => (Color)GetValue(ContentBackgroundColorProperty); set => SetValue(ContentBackgroundColorProperty, value); }
        public Thickness HeaderPadding { get => (Thickness)GetValue(HeaderPaddingProperty); set => SetValue(HeaderPaddingProperty, value); }
        public Thickness ContentPadding { get => (Thickness)GetValue(ContentPaddingProperty); set => SetValue(ContentPaddingProperty, value); }
        public Color RowSeparatorColor { get => (Color)GetValue(RowSeparatorColorProperty); set => SetValue(RowSeparatorColorProperty, value); }
        public double RowSeparatorThickness { get => (double)GetValue(RowSeparatorThicknessProperty); set => SetValue(RowSeparatorThicknessProperty, value); }
        public bool? IsLastRowSeparatorVisible { get => (bool?)GetValue(IsLastRowSeparatorVisibleProperty); set => SetValue(IsLastRowSeparatorVisibleProperty, value); }
        public double EditorHorizontalSpacing { get => (double)GetValue(EditorHorizontalSpacingProperty); set => SetValue(EditorHorizontalSpacingProperty, value); }
        /// <summary>
        /// The list is get-only, so its instance never changes and only its contents can. Nothing
        /// in this class adds to it.
        /// </summary>
        internal List<DataFormItem> Items { get; } = new List<DataFormItem>();
    }
}
