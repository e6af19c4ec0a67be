/*
 * Defines a data form item that edits a bool value through a Switch. The static constructor
 * registers alignment and color properties, and the attribute constructor copies only the values
 * the attribute marks as set. This class does not override RegisterMapper. Instead,
 * CustomizeEditor writes the alignment and colors onto the Switch directly after the base
 * customization.
 */
namespace DevExpress.Maui.DataForm {
    using System;
    using Core.Internal;
    using DevExpress.Maui.DataForm.Internal;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using PlatformView = Microsoft.Maui.Controls.VisualElement;


    public class DataFormSwitchItem : DataFormItem {
        public static readonly BindableProperty EditorHorizontalAlignmentProperty;
        public static readonly BindableProperty OnColorProperty;
        public static readonly BindableProperty ThumbColorProperty;

        internal static void Init() { }

        /// <summary>
        /// Colors default to null and alignment to Start; CustomizeEditor relies on the null colors
        /// never reaching the Switch unless they were set.
        /// </summary>
        static DataFormSwitchItem() {
            BPRegistrar<DataFormSwitchItem> register = new BPRegistrar<DataFormSwitchItem>();

            EditorHorizontalAlignmentProperty = register.Create<LayoutAlignment>(nameof(EditorHorizontalAlignment), LayoutAlignment.Start);
            OnColorProperty = register.Create<Color>(nameof(OnColor), null);
            ThumbColorProperty = register.Create<Color>(nameof(ThumbColor), null);
        }
        internal override EditorType EditorType { get { return EditorType.Switch; } }
        public LayoutAlignment EditorHorizontalAlignment {
            get { return (LayoutAlignment)GetValue(EditorHorizontalAlignmentProperty); }
            set { SetValue(EditorHorizontalAlignmentProperty, value); }
        }
        public Color OnColor {
            get { return (Color)GetValue(OnColorProperty); }
            set { SetValue(OnColorProperty, value); }
        }
        public Color ThumbColor {
            get { return (Color)GetValue(ThumbColorProperty); }
            set { SetValue(ThumbColorProperty, value); }
        }

        public DataFormSwitchItem() { }
        /// <summary>
        /// Reads OnColorValue and ThumbColorValue from the attribute rather than members named like
        /// the properties, and copies each only when IsSet reports it.
        /// </summary>
        internal DataFormSwitchItem(DataFormSwitchEditorAttribute editorAttribute)
            : base(editorAttribute) {
            if (editorAttribute.IsSet(nameof(EditorHorizontalAlignment)))
                EditorHorizontalAlignment = editorAttribute.EditorHorizontalAlignment;
            if (editorAttribute.IsSet(nameof(OnColor)))
                OnColor = editorAttribute.OnColorValue;
            if (editorAttribute.IsSet(nameof(ThumbColor)))
                ThumbColor = editorAttribute.ThumbColorValue;
        }
        internal override Type GetDefaultPropertyType() {
            return typeof(bool);
        }
        /// <summary>
        /// Hands the chosen alignment back to the base class, so the same EditorHorizontalAlignment
        /// value drives both this answer and the HorizontalOptions of the Switch.
        /// </summary>
        internal override LayoutAlignment GetEditorAlignment() {
            return EditorHorizontalAlignment;
        }

        sealed private protected override PlatformView CreateEditor() {
            return new Switch();
        }
        protected override void CustomizeEditor(PlatformView editor) {
            base.CustomizeEditor(editor);
            Switch @switch = (Switch)editor;
            // Expands is false, so the Switch is not stretched and the alignment alone decides
            // where it sits.
            @switch.HorizontalOptions = new LayoutOptions(EditorHorizontalAlignment, false);
            // Colors are applied only when set on this item, so an item with no colors set leaves
            // the Switch's own colors in place rather than writing the null defaults over them.
            if (IsSet(OnColorProperty))
                @switch.OnColor = OnColor;
            if (IsSet(ThumbColorProperty))
                @switch.ThumbColor = ThumbColor;
        }
    }
}
