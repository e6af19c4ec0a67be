using System;
using System.Collections;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    // The editors' common look: text, label, border and the clear icon.
    public abstract class EditBase : View {
        static readonly BPRegistrar<EditBase> register = new BPRegistrar<EditBase>();
        public static readonly BindableProperty TextColorProperty = register.Create<Color>(nameof(TextColor), null);
        public static readonly BindableProperty TextFontFamilyProperty = register.Create<string>(nameof(TextFontFamily), null);
        public static readonly BindableProperty BottomTextFontFamilyProperty = register.Create<string>(nameof(BottomTextFontFamily), null);
        public static readonly BindableProperty FontAutoScalingEnabledProperty = register.Create(nameof(FontAutoScalingEnabled), true);
        public static readonly BindableProperty TextVerticalAlignmentProperty = register.Create(nameof(TextVerticalAlignment), TextAlignment.Center);
        public static readonly BindableProperty PlaceholderTextProperty = register.Create<string>(nameof(PlaceholderText), null);
        public static readonly BindableProperty LabelTextProperty = register.Create<string>(nameof(LabelText), null);
        public static readonly BindableProperty LabelColorProperty = register.Create<Color>(nameof(LabelColor), null);
        public static readonly BindableProperty LabelFontSizeProperty = register.Create(nameof(LabelFontSize), -1d);
        public static readonly BindableProperty FocusedLabelColorProperty = register.Create<Color>(nameof(FocusedLabelColor), null);
        public static readonly BindableProperty BorderColorProperty = register.Create<Color>(nameof(BorderColor), null);
        public static readonly BindableProperty BorderThicknessProperty = register.Create(nameof(BorderThickness), 1d);
        public static readonly BindableProperty FocusedBorderColorProperty = register.Create<Color>(nameof(FocusedBorderColor), null);
        public static readonly BindableProperty FocusedBorderThicknessProperty = register.Create(nameof(FocusedBorderThickness), 2d);
        public static readonly BindableProperty ClearIconVisibilityProperty = register.Create(nameof(ClearIconVisibility), IconVisibility.Auto);
        public static readonly BindableProperty KeyboardProperty = register.Create(nameof(Keyboard), Keyboard.Default);

        static EditBase() {
            EditorsHandlersRegistrar.Init();
        }

        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public string TextFontFamily { get => (string)GetValue(TextFontFamilyProperty); set => SetValue(TextFontFamilyProperty, value); }
        public string BottomTextFontFamily { get => (string)GetValue(BottomTextFontFamilyProperty); set => SetValue(BottomTextFontFamilyProperty, value); }
        public bool FontAutoScalingEnabled { get => (bool)GetValue(FontAutoScalingEnabledProperty); set => SetValue(FontAutoScalingEnabledProperty, value); }
        public TextAlignment TextVerticalAlignment { get => (TextAlignment)GetValue(TextVerticalAlignmentProperty); set => SetValue(TextVerticalAlignmentProperty, value); }
        public string PlaceholderText { get => (string)GetValue(PlaceholderTextProperty); set => SetValue(PlaceholderTextProperty, value); }
        public string LabelText { get => (string)GetValue(LabelTextProperty); set => SetValue(LabelTextProperty, value); }
        public Color LabelColor { get => (Color)GetValue(LabelColorProperty); set => SetValue(LabelColorProperty, value); }
        public double LabelFontSize { get => (double)GetValue(LabelFontSizeProperty); set => SetValue(LabelFontSizeProperty, value); }
        public Color FocusedLabelColor { get => (Color)GetValue(FocusedLabelColorProperty); set => SetValue(FocusedLabelColorProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public double BorderThickness { get => (double)GetValue(BorderThicknessProperty); set => SetValue(BorderThicknessProperty, value); }
        public Color FocusedBorderColor { get => (Color)GetValue(FocusedBorderColorProperty); set => SetValue(FocusedBorderColorProperty, value); }
        public double FocusedBorderThickness { get => (double)GetValue(FocusedBorderThicknessProperty); set => SetValue(FocusedBorderThicknessProperty, value); }
        public IconVisibility ClearIconVisibility { get => (IconVisibility)GetValue(ClearIconVisibilityProperty); set => SetValue(ClearIconVisibilityProperty, value); }
        [System.ComponentModel.TypeConverter(typeof(Microsoft.Maui.Converters.KeyboardTypeConverter))]
        public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }
    }

    // An editor over a list of items: SelectedItem and SelectedIndex follow each other; SelectionChanged tells each change.
    public abstract class ItemsEditBase : EditBase {
        static readonly BPRegistrar<ItemsEditBase> register = new BPRegistrar<ItemsEditBase>();
        public static readonly BindableProperty ItemsSourceProperty = register.Create<IEnumerable>(nameof(ItemsSource), null, (x, _, _) => x.SyncIndexFromItem());
        public static readonly BindableProperty ItemTemplateProperty = register.Create<DataTemplate>(nameof(ItemTemplate), null);
        public static readonly BindableProperty SelectedItemProperty = register.Create<object>(nameof(SelectedItem), null, (x, _, _) => x.OnSelectedItemChanged(), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectedIndexProperty = register.Create(nameof(SelectedIndex), -1, (x, _, nv) => x.OnSelectedIndexChanged(nv), defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty DropDownBackgroundColorProperty = register.Create<Color>(nameof(DropDownBackgroundColor), null);
        public static readonly BindableProperty DropDownSelectedItemBackgroundColorProperty = register.Create<Color>(nameof(DropDownSelectedItemBackgroundColor), null);
        public static readonly BindableProperty DropDownSelectedItemTextColorProperty = register.Create<Color>(nameof(DropDownSelectedItemTextColor), null);
        bool syncing;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public Color DropDownBackgroundColor { get => (Color)GetValue(DropDownBackgroundColorProperty); set => SetValue(DropDownBackgroundColorProperty, value); }
        public Color DropDownSelectedItemBackgroundColor { get => (Color)GetValue(DropDownSelectedItemBackgroundColorProperty); set => SetValue(DropDownSelectedItemBackgroundColorProperty, value); }
        public Color DropDownSelectedItemTextColor { get => (Color)GetValue(DropDownSelectedItemTextColorProperty); set => SetValue(DropDownSelectedItemTextColorProperty, value); }

        public event EventHandler SelectionChanged;

        void OnSelectedItemChanged() {
            SyncIndexFromItem();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
        void SyncIndexFromItem() {
            if(syncing) return;
            syncing = true;
            var items = ItemsSource?.Cast<object>().ToList();
            SelectedIndex = items == null || SelectedItem == null ? -1 : items.IndexOf(SelectedItem);
            syncing = false;
        }
        void OnSelectedIndexChanged(int index) {
            if(syncing) return;
            var items = ItemsSource?.Cast<object>().ToList();
            SelectedItem = items != null && index >= 0 && index < items.Count ? items[index] : null;
        }
    }

    public abstract class ComboBoxEditBase : ItemsEditBase {
    }

    public class ComboBoxEdit : ComboBoxEditBase {
        static readonly BPRegistrar<ComboBoxEdit> register = new BPRegistrar<ComboBoxEdit>();
        public static readonly BindableProperty HasEmptyItemProperty = register.Create(nameof(HasEmptyItem), false);
        public bool HasEmptyItem { get => (bool)GetValue(HasEmptyItemProperty); set => SetValue(HasEmptyItemProperty, value); }
    }
}
