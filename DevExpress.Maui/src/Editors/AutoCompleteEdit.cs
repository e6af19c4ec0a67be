/*
 * Defines the auto-complete editors and the appearance values their handlers read.
 * AutoCompleteEditBase adds text, loading state and no-results text, and gives handlers a
 * controller interface to raise TextChanged with a reason and QuerySubmitted. Its ActualAppearance
 * resolves each unset or negative property to a fallback taken from the item-editor appearance or
 * a fixed value. AutoCompleteEdit adds a submit icon, cursor and selection state, and relays the
 * base SelectionChanged as SelectedItemChanged. AutoCompleteTokenEdit keeps several picked items
 * and raises SelectedItemsChanged on every change to that collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    public enum LoadingProgressMode { Auto, Manual }
    /// <summary>
    /// Passed with TextChanged so handlers of the event can tell typing, picking an item and
    /// code-set text apart.
    /// </summary>
    public enum AutoCompleteEditTextChangeReason { UserInput, ItemSelected, ProgrammaticChange }

    // What the auto-complete handlers call on their editor.
    internal interface IAutoCompleteEditController : IEditController {
        /// <summary>
        /// Implemented explicitly below, so handlers can raise the editor's events without these
        /// methods being public members of the editor.
        /// </summary>
        void SendTextChanged(AutoCompleteEditTextChangeReason reason);
        void SendQuerySubmited();
        bool IsDropDownItemPaddingSet();
    }

    // The appearance properties the editors' handlers look up by name.
    public static class AppearanceBase {
        public static readonly BindableProperty WaitIndicatorColorProperty = AutoCompleteEditBase.WaitIndicatorColorProperty;
        public static readonly BindableProperty DropDownBackgroundColorProperty = ItemsEditBase.DropDownBackgroundColorProperty;
        public static readonly BindableProperty SubmitIconColorProperty = AutoCompleteEdit.SubmitIconColorProperty;
        public static readonly BindableProperty AffixIndentProperty = EditBase.AffixIndentProperty;
        public static readonly BindableProperty AffixColorProperty = EditBase.AffixColorProperty;
        public static readonly BindableProperty DisabledAffixColorProperty = EditBase.DisabledAffixColorProperty;
    }

    public class AutoCompleteEditActualAppearance : ItemsEditBaseActualAppearance {
        internal AutoCompleteEditActualAppearance(AutoCompleteEditBase owner) : base(owner) { }
        AutoCompleteEditBase Edit => (AutoCompleteEditBase)owner;
        public Color WaitIndicatorColor => Edit.WaitIndicatorColor ?? Color.FromArgb("#6750A4");
        /// <summary>
        /// Only AutoCompleteEdit has SubmitIconColor; for the token editor or an unset color, the
        /// general icon color is used.
        /// </summary>
        public Color SubmitIconColor => (Edit as AutoCompleteEdit)?.SubmitIconColor ?? IconColor;
        /// <summary>
        /// A negative size means unset; for example, -1 falls back to PickerItemFontSize, while 16
        /// is used as given.
        /// </summary>
        public double DropDownItemFontSize => Edit.DropDownItemFontSize < 0 ? PickerItemFontSize : Edit.DropDownItemFontSize;
        public Color DropDownItemTextColor => Edit.DropDownItemTextColor ?? PickerItemTextColor;
        public Color DropDownSelectedItemTextColor => PickerSelectedItemTextColor;
        /// <summary>
        /// A negative indent means unset, so -1 gives 4f and 6 gives 6f; the value is narrowed to
        /// float.
        /// </summary>
        public float AffixIndent => (float)(Edit.AffixIndent < 0 ? 4d : Edit.AffixIndent);
        public double AffixFontSize => Edit.AffixFontSize < 0 ? TextFontSize : Edit.AffixFontSize;
        public Color AffixColor => Edit.AffixColor ?? Color.FromArgb("#49454F");
        public Color DisabledAffixColor => Edit.DisabledAffixColor ?? DisabledTextColor;
    }

    // An editor whose drop-down suggests items for the typed text; TextChanged tells why the text changed.
    public abstract class AutoCompleteEditBase : ItemsEditBase, IAutoCompleteEditController {
        static readonly BPRegistrar<AutoCompleteEditBase> register = new BPRegistrar<AutoCompleteEditBase>();
        /// <summary>
        /// Two-way by default, so text typed in the editor flows back to a bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty = register.Create<string>(nameof(Text), null, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty NoResultsFoundTextProperty = register.Create<string>(nameof(NoResultsFoundText), null);
        public static readonly BindableProperty IsLoadingInProgressProperty = register.Create(nameof(IsLoadingInProgress), false);
        public static readonly BindableProperty LoadingProgressModeProperty = register.Create(nameof(LoadingProgressMode), LoadingProgressMode.Auto);
        public static readonly BindableProperty WaitIndicatorColorProperty = register.Create<Color>(nameof(WaitIndicatorColor), null);
        public static readonly BindableProperty DropDownItemTextColorProperty = register.Create<Color>(nameof(DropDownItemTextColor), null);

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string NoResultsFoundText { get => (string)GetValue(NoResultsFoundTextProperty); set => SetValue(NoResultsFoundTextProperty, value); }
        public bool IsLoadingInProgress { get => (bool)GetValue(IsLoadingInProgressProperty); set => SetValue(IsLoadingInProgressProperty, value); }
        public LoadingProgressMode LoadingProgressMode { get => (LoadingProgressMode)GetValue(LoadingProgressModeProperty); set => SetValue(LoadingProgressModeProperty, value); }
        public Color WaitIndicatorColor { get => (Color)GetValue(WaitIndicatorColorProperty); set => SetValue(WaitIndicatorColorProperty, value); }
        public Color DropDownItemTextColor { get => (Color)GetValue(DropDownItemTextColorProperty); set => SetValue(DropDownItemTextColorProperty, value); }
        /// <summary>
        /// Used when NoResultsFoundText is null.
        /// </summary>
        public string ActualNoResultsFoundText => NoResultsFoundText ?? "No results found";
        /// <summary>
        /// Hides the base property with a narrower type; the cast relies on CreateActualAppearance
        /// below building this type.
        /// </summary>
        public new AutoCompleteEditActualAppearance ActualAppearance => (AutoCompleteEditActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new AutoCompleteEditActualAppearance(this);

        public event EventHandler<AutoCompleteEditTextChangedEventArgs> TextChanged;
        public event EventHandler QuerySubmitted;
        /// <summary>
        /// Makes new event args per call; with no subscribers nothing happens.
        /// </summary>
        void IAutoCompleteEditController.SendTextChanged(AutoCompleteEditTextChangeReason reason) => TextChanged?.Invoke(this, new AutoCompleteEditTextChangedEventArgs(reason));
        void IAutoCompleteEditController.SendQuerySubmited() => QuerySubmitted?.Invoke(this, EventArgs.Empty);
        /// <summary>
        /// IsSet is true only when a value has been set on the property, not when its default
        /// applies.
        /// </summary>
        bool IAutoCompleteEditController.IsDropDownItemPaddingSet() => IsSet(DropDownItemPaddingProperty);
    }

    // An editor that completes typed text from its items; a picked item is its SelectedItem.
    public class AutoCompleteEdit : AutoCompleteEditBase {
        static readonly BPRegistrar<AutoCompleteEdit> register = new BPRegistrar<AutoCompleteEdit>();
        /// <summary>
        /// A new submit icon notifies the icon machinery with the Submit icon type.
        /// </summary>
        public static readonly BindableProperty SubmitIconProperty = register.Create<ImageSource>(nameof(SubmitIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Submit, nameof(SubmitIcon)));
        public static readonly BindableProperty SubmitIconVisibilityProperty = register.Create(nameof(SubmitIconVisibility), IconVisibility.Auto);
        public static readonly BindableProperty SubmitIconColorProperty = register.Create<Color>(nameof(SubmitIconColor), null);
        /// <summary>
        /// Cursor and selection properties default to two-way binding so changes made in the editor
        /// reach bound values.
        /// </summary>
        public static readonly BindableProperty CursorPositionProperty = register.Create(nameof(CursorPosition), 0, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectionStartProperty = register.Create(nameof(SelectionStart), 0, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty SelectionLengthProperty = register.Create(nameof(SelectionLength), 0, defaultBindingMode: BindingMode.TwoWay);

        public ImageSource SubmitIcon { get => (ImageSource)GetValue(SubmitIconProperty); set => SetValue(SubmitIconProperty, value); }
        public IconVisibility SubmitIconVisibility { get => (IconVisibility)GetValue(SubmitIconVisibilityProperty); set => SetValue(SubmitIconVisibilityProperty, value); }
        public Color SubmitIconColor { get => (Color)GetValue(SubmitIconColorProperty); set => SetValue(SubmitIconColorProperty, value); }
        public int CursorPosition { get => (int)GetValue(CursorPositionProperty); set => SetValue(CursorPositionProperty, value); }
        public int SelectionStart { get => (int)GetValue(SelectionStartProperty); set => SetValue(SelectionStartProperty, value); }
        public int SelectionLength { get => (int)GetValue(SelectionLengthProperty); set => SetValue(SelectionLengthProperty, value); }
        internal ImageSource GetSubmitIcon() => SubmitIcon;
        public event EventHandler SelectedItemChanged;
        public AutoCompleteEdit() {
            // SelectedItemChanged is only a relay of the base SelectionChanged event, with empty
            // args.
            SelectionChanged += (_, _) => SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    // An auto-complete editor whose value is several picked items, shown as chips.
    public class AutoCompleteTokenEdit : AutoCompleteEditBase {
        static readonly BPRegistrar<AutoCompleteTokenEdit> register = new BPRegistrar<AutoCompleteTokenEdit>();
        /// <summary>
        /// The default is null, but the constructor always assigns a fresh chip group, and the
        /// setter is private.
        /// </summary>
        public static readonly BindableProperty ChipsProperty = register.Create(nameof(Chips), (InputChipGroup)null);
        public AutoCompleteTokenEdit() {
            Chips = new InputChipGroup();
            // Every collection change raises SelectedItemsChanged once, for adds, removes and
            // resets alike.
            SelectedItems.CollectionChanged += OnSelectedItemsCollectionChanged;
        }
        /// <summary>
        /// Initialized by the field initializer, so it already exists when the constructor
        /// subscribes to it.
        /// </summary>
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public InputChipGroup Chips { get => (InputChipGroup)GetValue(ChipsProperty); private set => SetValue(ChipsProperty, value); }
        public event EventHandler SelectedItemsChanged;
        /// <summary>
        /// The change details are dropped; subscribers read SelectedItems themselves.
        /// </summary>
        internal void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => SelectedItemsChanged?.Invoke(this, EventArgs.Empty);
    }
}
