/*
 * Defines a data form item that edits a string value through a PasswordEdit editor. The static
 * constructor registers four bindable properties with their defaults, and the attribute
 * constructor copies over only the values the attribute marks as set. When the form builds the
 * editor, CreateEditor supplies a PasswordEdit. RegisterMapper then ties each bindable property to
 * a setter on that editor, starting from the mapper the base class returns for the same editor.
 */
namespace DevExpress.Maui.DataForm {
    using System;
    using Core.Internal;
    using DevExpress.Maui.DataForm.Internal;
    using DevExpress.Maui.Editors;
    using Microsoft.Maui;
    using Microsoft.Maui.Controls;
    using PlatformView = Microsoft.Maui.Controls.VisualElement;


    public class DataFormPasswordItem : DataFormTextItemBase, ITextEditBaseEditorOwner {
        public static readonly BindableProperty AutofillContentTypeProperty;
        public static readonly BindableProperty MaxCharacterCountProperty;
        public static readonly BindableProperty CharacterCounterVisibilityProperty;
        public static readonly BindableProperty MaxCharacterCountOverflowModeProperty;

        /// <summary>
        /// Has no body of its own, but calling it still makes the runtime run the static
        /// constructor first, so the bindable properties below are registered before anything reads
        /// them.
        /// </summary>
        internal static void Init() { }

        /// <summary>
        /// The defaults are no autofill hint, a MaxCharacterCount of 0, counter visibility Auto and
        /// overflow mode None. They hold until a setter, a binding or the attribute constructor
        /// changes them.
        /// </summary>
        static DataFormPasswordItem() {
            BPRegistrar<DataFormPasswordItem> register = new BPRegistrar<DataFormPasswordItem>();

            AutofillContentTypeProperty = register.Create<PasswordAutofillContentType>(nameof(AutofillContentType), PasswordAutofillContentType.None);
            MaxCharacterCountProperty = register.Create<int>(nameof(MaxCharacterCount), 0);
            CharacterCounterVisibilityProperty = register.Create<CharacterCounterVisibility>(nameof(CharacterCounterVisibility), CharacterCounterVisibility.Auto);
            MaxCharacterCountOverflowModeProperty = register.Create<OverflowMode>(nameof(MaxCharacterCountOverflowMode), OverflowMode.None);
        }

        public PasswordAutofillContentType AutofillContentType {
            get { return (PasswordAutofillContentType)GetValue(AutofillContentTypeProperty); }
            set { SetValue(AutofillContentTypeProperty, value); }
        }
        public int MaxCharacterCount {
            get { return (int)GetValue(MaxCharacterCountProperty); }
            set { SetValue(MaxCharacterCountProperty, value); }
        }
        public CharacterCounterVisibility CharacterCounterVisibility {
            get { return (CharacterCounterVisibility)GetValue(CharacterCounterVisibilityProperty); }
            set { SetValue(CharacterCounterVisibilityProperty, value); }
        }
        public OverflowMode MaxCharacterCountOverflowMode {
            get { return (OverflowMode)GetValue(MaxCharacterCountOverflowModeProperty); }
            set { SetValue(MaxCharacterCountOverflowModeProperty, value); }
        }
        internal override EditorType EditorType { get { return EditorType.Password; } }

        public DataFormPasswordItem() { }
        /// <summary>
        /// Each value is copied only when IsSet reports it for the attribute, so a property the
        /// attribute leaves untouched keeps its registered default instead of taking the
        /// attribute's field value.
        /// </summary>
        internal DataFormPasswordItem(DataFormPasswordEditorAttribute editorAttribute)
            : base(editorAttribute) {
            if (editorAttribute.IsSet(nameof(AutofillContentType)))
                AutofillContentType = editorAttribute.AutofillContentType;
            if (editorAttribute.IsSet(nameof(MaxCharacterCount)))
                MaxCharacterCount = editorAttribute.MaxCharacterCount;
            if (editorAttribute.IsSet(nameof(MaxCharacterCountOverflowMode)))
                MaxCharacterCountOverflowMode = editorAttribute.MaxCharacterCountOverflowMode;
        }
        /// <summary>
        /// Reports string as the value type this item edits by default.
        /// </summary>
        internal override Type GetDefaultPropertyType() {
            return typeof(string);
        }
        /// <summary>
        /// Sealed, so derived items cannot swap in another editor; RegisterMapper depends on this
        /// because it casts the editor to PasswordEdit.
        /// </summary>
        sealed private protected override PlatformView CreateEditor() {
            return new PasswordEdit();
        }
        internal override IDataFormPropertyMapper RegisterMapper(PlatformView editor) {
            // Builds on the mapper the base class returns for the same editor; the cast throws
            // InvalidCastException if the editor is not a PasswordEdit.
            IDataFormPropertyMapper<PasswordEdit> mapper = PropertyMapper.Create<DataFormPasswordItem, PasswordEdit>(this, (PasswordEdit)editor, base.RegisterMapper(editor));
            // Each mapping pairs a bindable property of this item with a lambda that writes that
            // property's value onto the matching property of the editor.
            mapper.RegisterMapping<PasswordAutofillContentType>(AutofillContentTypeProperty, (e, v) => e.AutofillContentType = v);
            mapper.RegisterMapping<int>(MaxCharacterCountProperty, (e, v) => e.MaxCharacterCount = v);
            mapper.RegisterMapping<CharacterCounterVisibility>(CharacterCounterVisibilityProperty, (e, v) => e.CharacterCounterVisibility = v);
            mapper.RegisterMapping<OverflowMode>(MaxCharacterCountOverflowModeProperty, (e, v) => e.MaxCharacterCountOverflowMode = v);
            mapper.RegisterMapping<bool>(DataFormItem.FontAutoScalingEnabledProperty, (e, v) => e.FontAutoScalingEnabled = v);
            return mapper;
        }
    }
}
