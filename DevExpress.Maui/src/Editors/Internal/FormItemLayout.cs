/*
 * Holds a form item's parts as bindable properties: seven view slots, two typed as Label and the
 * rest any View, plus two spacing values, an overlap and two alignment flags. The constructor
 * hands each view slot to RegisterViewProperty, and layout is delegated to the
 * CellViewLayoutManager built for this instance. No part is created here, and every slot starts
 * null.
 */
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;

namespace DevExpress.Maui.Editors.Internal {
    // The layout of a form item: image, text with inline content, detail, content below, arrow and separator, each a child
    // once set; CellViewLayoutManager places them.
    internal class FormItemLayout : FormItemLayoutBase {
        /// <summary>
        /// Registers each property below with FormItemLayout as its owner type.
        /// </summary>
        static readonly BPRegistrar<FormItemLayout> register = new BPRegistrar<FormItemLayout>();
        public static readonly BindableProperty ImageContentProperty = register.Create<View>(nameof(ImageContent), null);
        public static readonly BindableProperty TextLabelProperty = register.Create<Label>(nameof(TextLabel), null);
        public static readonly BindableProperty DetailLabelProperty = register.Create<Label>(nameof(DetailLabel), null);
        public static readonly BindableProperty InlineContentProperty = register.Create<View>(nameof(InlineContent), null);
        public static readonly BindableProperty ContentProperty = register.Create<View>(nameof(Content), null);
        public static readonly BindableProperty ArrowContentProperty = register.Create<View>(nameof(ArrowContent), null);
        public static readonly BindableProperty SeparatorProperty = register.Create<View>(nameof(Separator), null);
        /// <summary>
        /// Default spacings are 16 horizontally and 4 vertically, and the text and detail overlap
        /// starts at 0.
        /// </summary>
        public static readonly BindableProperty HorizontalIndentProperty = register.Create(nameof(HorizontalIndent), 16d);
        public static readonly BindableProperty VerticalIndentProperty = register.Create(nameof(VerticalIndent), 4d);
        public static readonly BindableProperty TextDetailOverlapProperty = register.Create(nameof(TextDetailOverlap), 0d);
        public static readonly BindableProperty ImageAlignToTextProperty = register.Create(nameof(ImageAlignToText), false);
        public static readonly BindableProperty ArrowAlignToTextProperty = register.Create(nameof(ArrowAlignToText), false);

        public View ImageContent { get => (View)GetValue(ImageContentProperty); set => SetValue(ImageContentProperty, value); }
        public Label TextLabel { get => (Label)GetValue(TextLabelProperty); set => SetValue(TextLabelProperty, value); }
        public Label DetailLabel { get => (Label)GetValue(DetailLabelProperty); set => SetValue(DetailLabelProperty, value); }
        public View InlineContent { get => (View)GetValue(InlineContentProperty); set => SetValue(InlineContentProperty, value); }
        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public View ArrowContent { get => (View)GetValue(ArrowContentProperty); set => SetValue(ArrowContentProperty, value); }
        public View Separator { get => (View)GetValue(SeparatorProperty); set => SetValue(SeparatorProperty, value); }
        public double HorizontalIndent { get => (double)GetValue(HorizontalIndentProperty); set => SetValue(HorizontalIndentProperty, value); }
        public double VerticalIndent { get => (double)GetValue(VerticalIndentProperty); set => SetValue(VerticalIndentProperty, value); }
        public double TextDetailOverlap { get => (double)GetValue(TextDetailOverlapProperty); set => SetValue(TextDetailOverlapProperty, value); }
        public bool ImageAlignToText { get => (bool)GetValue(ImageAlignToTextProperty); set => SetValue(ImageAlignToTextProperty, value); }
        public bool ArrowAlignToText { get => (bool)GetValue(ArrowAlignToTextProperty); set => SetValue(ArrowAlignToTextProperty, value); }

        /// <summary>
        /// Only the seven view-valued properties go through RegisterViewProperty; the indents,
        /// overlap and alignment flags hold no views and are left out. A new view slot has to be
        /// added to this array as well as declared above.
        /// </summary>
        public FormItemLayout() {
            foreach(var p in new[] { ImageContentProperty, TextLabelProperty, DetailLabelProperty, InlineContentProperty, ContentProperty, ArrowContentProperty, SeparatorProperty })
                RegisterViewProperty(p);
        }
        /// <summary>
        /// The manager is given this instance, the same one whose slots and settings are declared
        /// above.
        /// </summary>
        protected override ILayoutManager CreateLayoutManager() => new CellViewLayoutManager(this);
    }
}
