// Stand-in for the suite's Android editors (DevExpress.Android.Editors): plain native views that keep what is set on them.
// A tap on the check editor (PerformClick) moves its value on and tells the listener, as the Android view does.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Graphics;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace DevExpress.Android.Editors
{
    public enum DXCheckEditValue { Unchecked = 0, Checked = 1, Indeterminate = 2 }
    public enum DXCheckBoxPosition { Start = 0, End = 1, Top = 2, Bottom = 3 }

    public static class Constants
    {
        public static IReadOnlyList<int> IndeterminateState { get; } = new[] { 0x1010a0, 0x101a1 };
        public static IReadOnlyList<int> CheckedState { get; } = new[] { 0x10100a0 };
        public static IReadOnlyList<int> DefaultState { get; } = new int[0];
    }

    public enum DXBorderMode { Outlined = 0, Filled = 1 }
    public enum DXCornerMode { Round = 0, Cut = 1 }
    public enum DXIconVisibility { Auto = 0, Always = 1, Never = 2 }
    public enum DXCharacterCasing { Normal = 0, Upper = 1, Lower = 2 }
    public enum DXKeyboardType { Default, Chat, Email, Numeric, Phone, Text, Uri }

    public interface IOnEditActionListener { bool OnEditorAction(ImeAction actionId); }
    public interface IEditorGestureListener { bool OnDoubleTap(); bool OnLongPress(); bool OnSingleTapUp(); }
    public interface IOnTextChangedListener { void OnTextChanged(TextEditBase edit, Java.Lang.ICharSequence text); }
    public interface IDisplayTextFormatter { Java.Lang.ICharSequence FormatFormatted(Java.Lang.ICharSequence format, Java.Lang.ICharSequence text); }

    /// <summary>A click on an icon: true when handled.</summary>
    public abstract class OnClickHandledListener : Java.Lang.Object
    {
        public abstract bool OnHandledClick(View v);
    }

    public class SelectionChangedEventArgs : System.EventArgs
    {
        public SelectionChangedEventArgs(int selStart, int selEnd) { SelStart = selStart; SelEnd = selEnd; }
        public int SelStart { get; }
        public int SelEnd { get; }
    }

    /// <summary>The frames of an editor's parts (laid out by the renderer; empty here).</summary>
    public class EditorContentLayout
    {
        public Size FullBounds { get; set; } = new(0, 0);
        public Size LabelTextSize { get; set; } = new(0, 0);
        public Dropdown.Utils.Rectangle BoxFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle ContentFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle LabelFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle PlaceholderFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle InternalEditorFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle BottomTextAreaFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle CharCounterAreaFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle LeadingIconFrame { get; set; } = new();
        public Dropdown.Utils.Rectangle TrailingIconFrame { get; set; } = new();
    }

    /// <summary>The editors' box: label, placeholder, help/error text, icons and colours as set; a tap, an editor action and
    /// the icons' clicks reach their listeners.</summary>
    public class EditBase : ViewGroup
    {
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public Typeface AffixTypeface { get; set; } = Typeface.Default;
        public float AffixTextSize { get; private set; } = 16f;
        public float AffixIndent { get; private set; }
        public int AffixColor { get; set; }
        public int DisabledAffixColor { get; set; }
        public void SetAffixTextSize(ComplexUnitType unit, float value) => AffixTextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetAffixIndent(float value, ComplexUnitType unit) => AffixIndent = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        readonly Dictionary<string, float> dimensions = new();
        OnClickHandledListener startIconListener, endIconListener, errorIconListener, clearIconListener;
        public EditBase(Context context) : base(context) { InternalEditor = new EditText(context); }

        public EditText InternalEditor { get; }
        public EditorContentLayout ContentLayout { get; } = new();
        public IOnEditActionListener OnEditActionListener { get; set; }
        public View.IOnFocusChangeListener ContainsFocusChangeListener { get; set; }
        public IEditorGestureListener EditorGestureListener { get; set; }
        public Layout.OnBoxMarginChangedListener BoxMarginChangedListener { get; private set; }
        public int RenderSuspended { get; private set; }
        public virtual string DisplayText => null;
        public GravityFlags TextGravity { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; } = TextUtils.TruncateAt.End;
        public int ErrorIconColor { get; set; }
        public int ClearIconColor { get; set; }
        public int StartIconColor { get; set; }
        public int EndIconColor { get; set; }
        public int DisabledErrorIconColor { get; set; }
        public int DisabledClearIconColor { get; set; }
        public int DisabledStartIconColor { get; set; }
        public int DisabledEndIconColor { get; set; }
        public bool LabelFloating { get; set; }
        public Typeface LabelTypeface { get; set; } = Typeface.Default;
        public float LabelTextSize { get; private set; } = 16f;
        public Typeface BottomTextTypeface { get; set; } = Typeface.Default;
        public float BottomTextSize { get; private set; } = 12f;
        public Typeface TextTypeface { get; set; } = Typeface.Default;
        public float TextSize { get; private set; } = 16f;
        public DXCharacterCasing CharacterCasing { get; set; }
        public bool ReadOnly { get; set; }
        public bool StartIconVisible { get; set; }
        public bool EndIconVisible { get; set; }
        public bool ErrorIconVisible { get; set; }
        public bool ReserveBottomTextLine { get; set; }
        public bool AllowAnimations { get; set; }
        public string LabelText { get; set; }
        public string Placeholder { get; set; }
        public string HelpText { get; set; }
        public string ErrorText { get; set; }
        public DXIconVisibility ClearIconVisibility { get; set; }
        public bool HasError { get; set; }
        public DXBorderMode BorderMode { get; set; }
        public DXCornerMode CornerMode { get; set; }
        public int BoxBackgroundColor { get; set; }
        public int TextColor { get; set; }
        public int LabelColor { get; set; }
        public int PlaceholderColor { get; set; }
        public int HelpTextColor { get; set; }
        public int ErrorColor { get; set; }
        public int BorderColor { get; set; }
        public int FocusedLabelColor { get; set; }
        public int FocusedBorderColor { get; set; }
        public int DisabledBoxBackgroundColor { get; set; }
        public int DisabledTextColor { get; set; }
        public int DisabledLabelColor { get; set; }
        public int DisabledHelpTextColor { get; set; }
        public int DisabledBorderColor { get; set; }
        public int CursorColor { get; set; }
        public Drawable ErrorIcon { get; set; }
        public Drawable ClearIcon { get; set; }
        public Drawable StartIcon { get; set; }
        public Drawable EndIcon { get; set; }
        public GravityFlags StartIconVerticalGravity { get; set; }
        public GravityFlags EndIconVerticalGravity { get; set; }
        public ImeAction ImeActionOptions { get; set; }
        public InputTypes InputType { get; set; }
        public Rect BoxPadding { get; private set; }

        /// <summary>A dimension as set (in pixels), by the setter's name.</summary>
        public float GetDimension(string name) => dimensions.TryGetValue(name, out var v) ? v : 0f;
        protected void SetDimension(string name, float value, ComplexUnitType unit) => dimensions[name] = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SuspendRender() => RenderSuspended++;
        public void ResumeRender() => RenderSuspended--;
        public void SetOnBoxMarginChangedListener(Layout.OnBoxMarginChangedListener listener) => BoxMarginChangedListener = listener;
        public void SetLabelTextSize(ComplexUnitType unit, float value) => LabelTextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetBottomTextSize(ComplexUnitType unit, float value) => BottomTextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetTextSize(ComplexUnitType unit, float value) => TextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetBoxHeight(float value, ComplexUnitType unit) => SetDimension("BoxHeight", value, unit);
        public void SetMinBoxHeight(float value, ComplexUnitType unit) => SetDimension("MinBoxHeight", value, unit);
        public void SetMinBoxWidth(float value, ComplexUnitType unit) => SetDimension("MinBoxWidth", value, unit);
        public void SetTopLeftCornerRadius(float value, ComplexUnitType unit) => SetDimension("TopLeftCornerRadius", value, unit);
        public void SetTopRightCornerRadius(float value, ComplexUnitType unit) => SetDimension("TopRightCornerRadius", value, unit);
        public void SetBottomLeftCornerRadius(float value, ComplexUnitType unit) => SetDimension("BottomLeftCornerRadius", value, unit);
        public void SetBottomRightCornerRadius(float value, ComplexUnitType unit) => SetDimension("BottomRightCornerRadius", value, unit);
        public void SetBorderThickness(float value, ComplexUnitType unit) => SetDimension("BorderThickness", value, unit);
        public void SetFocusedBorderThickness(float value, ComplexUnitType unit) => SetDimension("FocusedBorderThickness", value, unit);
        public void SetDisabledBorderThickness(float value, ComplexUnitType unit) => SetDimension("DisabledBorderThickness", value, unit);
        public void SetBottomTextTopIndent(float value, ComplexUnitType unit) => SetDimension("BottomTextTopIndent", value, unit);
        public void SetIconIndent(float value, ComplexUnitType unit) => SetDimension("IconIndent", value, unit);
        public void SetIconSpacing(float value, ComplexUnitType unit) => SetDimension("IconSpacing", value, unit);
        public void ResetBoxPadding() => BoxPadding = null;
        public void SetBoxPadding(ComplexUnitType unit, float left, float top, float right, float bottom)
        {
            var m = Context.Resources.DisplayMetrics;
            BoxPadding = new Rect((int)TypedValue.ApplyDimension(unit, left, m), (int)TypedValue.ApplyDimension(unit, top, m), (int)TypedValue.ApplyDimension(unit, right, m), (int)TypedValue.ApplyDimension(unit, bottom, m));
        }
        public void SetStartIconClickedListener(OnClickHandledListener listener) => startIconListener = listener;
        public void SetEndIconClickedListener(OnClickHandledListener listener) => endIconListener = listener;
        public void SetErrorIconClickedListener(OnClickHandledListener listener) => errorIconListener = listener;
        public void SetClearIconClickedListener(OnClickHandledListener listener) => clearIconListener = listener;

        public override bool RequestFocus()
        {
            if (!base.RequestFocus()) return false;
            ContainsFocusChangeListener?.OnFocusChange(this, true);
            return true;
        }
        public override void ClearFocus()
        {
            if (!IsFocused) return;
            SetFocused(false);
            ContainsFocusChangeListener?.OnFocusChange(this, false);
        }
        /// <summary>A user's tap on the box: the gesture listener sees it, then the editor takes the focus.</summary>
        public bool PerformClick()
        {
            if (!Enabled) return false;
            if (EditorGestureListener?.OnSingleTapUp() != true) RequestFocus();
            return true;
        }
        /// <summary>The keyboard's action key (ImeActionOptions).</summary>
        public bool PerformEditorAction() => OnEditActionListener?.OnEditorAction(ImeActionOptions) ?? false;
        /// <summary>A tap on the clear icon: its listener, or the view clears itself.</summary>
        public void PerformClearIconClick() { if (clearIconListener?.OnHandledClick(this) != true) OnClear(); }
        public bool PerformStartIconClick() => startIconListener?.OnHandledClick(this) ?? false;
        public bool PerformEndIconClick() => endIconListener?.OnHandledClick(this) ?? false;
        public bool PerformErrorIconClick() => errorIconListener?.OnHandledClick(this) ?? false;
        protected virtual void OnClear() { }
    }

    /// <summary>An editor with text: setting Text (as typing does) tells the text listener and moves the cursor to its end.</summary>
    public class TextEditBase : EditBase
    {
        string text = string.Empty;
        public TextEditBase(Context context) : base(context) { }
        public IOnTextChangedListener OnTextChangedListener { get; set; }
        public event System.EventHandler<SelectionChangedEventArgs> SelectionChanged;
        public int CharactersCount { get; set; }
        public bool CharactersCounterVisible { get; set; }
        public bool LimitTextByCharactersCount { get; set; }
        public bool SpellCheckEnabled { get; set; }
        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        public float CharacterCounterStartIndent { get; private set; }
        public override string DisplayText => Text;
        public string Text
        {
            get => text;
            set
            {
                value ??= string.Empty;
                if (LimitTextByCharactersCount && CharactersCount > 0 && value.Length > CharactersCount) value = value.Substring(0, CharactersCount);
                if (ReadOnly && IsFocused || value == text) return;
                text = value;
                OnTextChangedListener?.OnTextChanged(this, new Java.Lang.String(value));
                SetSelection(value.Length, value.Length);
            }
        }
        public void SetSelection(int start, int end)
        {
            if (end < 0) end = Text.Length;
            start = System.Math.Clamp(start, 0, Text.Length);
            end = System.Math.Clamp(end, start, Text.Length);
            if (SelectionStart == start && SelectionEnd == end) return;
            SelectionStart = start;
            SelectionEnd = end;
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(start, end));
        }
        public void SetCharacterCounterStartIndent(float value, ComplexUnitType unit) => CharacterCounterStartIndent = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        protected override void OnClear() => Text = string.Empty;
    }

    /// <summary>A text editor with prefix, suffix, mask and display format (shown through DisplayTextFormatter when not focused).</summary>
    public class TextEdit : TextEditBase
    {
        public TextEdit(Context context) : base(context) { }
        public IDisplayTextFormatter DisplayTextFormatter { get; set; }
        public string Format { get; set; }
        public string Mask { get; set; }
        public char MaskPlaceholderChar { get; set; }
        public override string DisplayText => IsFocused || string.IsNullOrEmpty(Format) || DisplayTextFormatter == null
            ? Text : DisplayTextFormatter.FormatFormatted(new Java.Lang.String(Format), new Java.Lang.String(Text))?.ToString();
    }

    public enum DXNumericEditIconPosition { DownStartUpStart, DownEndUpEnd, DownStartUpEnd }

    public class TextChangedEventArgs : System.EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text) { Text = text; }
        public Java.Lang.ICharSequence Text { get; }
    }

    /// <summary>A password editor: the visibility icon as set.</summary>
    public class PasswordEdit : TextEditBase
    {
        public PasswordEdit(Context context) : base(context) { }
        public DXIconVisibility PasswordIconVisibility { get; set; }
        public Drawable PasswordVisibilityIcon { get; set; }
        public int PasswordIconColor { get; set; }
        public int DisabledPasswordIconColor { get; set; }
    }

    public class MultilineEdit : TextEditBase
    {
        public MultilineEdit(Context context) : base(context) { }
        public int MinLineCount { get; set; }
        public int MaxLineCount { get; set; }
    }

    /// <summary>A number editor: typing (setting Text) raises TextChanged; the up, down and clear icons raise their events when tapped.</summary>
    public class NumericEdit : EditBase
    {
        string text = string.Empty;
        public NumericEdit(Context context) : base(context) { }
        public event System.EventHandler<TextChangedEventArgs> TextChanged;
        public event System.EventHandler UpClicked, DownClicked, ClearClicked;
        public IDisplayTextFormatter DisplayTextFormatter { get; set; }
        public string Format { get; set; }
        public char DecimalSeparator { get; set; }
        public int MaxDecimalDigitCount { get; set; }
        public bool SelectAllOnFocus { get; private set; }
        public int Selection { get; private set; }
        public bool UpImageEnabled { get; set; }
        public bool DownImageEnabled { get; set; }
        public Drawable UpIcon { get; set; }
        public Drawable DownIcon { get; set; }
        public bool UpIconVisible { get; set; }
        public bool DownIconVisible { get; set; }
        public DXNumericEditIconPosition UpDownIconPosition { get; set; }
        public int UpIconColor { get; set; }
        public int DownIconColor { get; set; }
        public int DisabledUpIconColor { get; set; }
        public int DisabledDownIconColor { get; set; }
        public string Text
        {
            get => text;
            set
            {
                value ??= string.Empty;
                if (value == text) return;
                text = value;
                TextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(value)));
            }
        }
        public override string DisplayText => IsFocused || string.IsNullOrEmpty(Format) || DisplayTextFormatter == null
            ? Text : DisplayTextFormatter.FormatFormatted(new Java.Lang.String(Format), new Java.Lang.String(Text))?.ToString();
        public void SetSelection(int position) => Selection = position;
        public void SetSelectAllOnFocus(bool value) => SelectAllOnFocus = value;
        public void PerformUpClick() { if (UpImageEnabled) UpClicked?.Invoke(this, System.EventArgs.Empty); }
        public void PerformDownClick() { if (DownImageEnabled) DownClicked?.Invoke(this, System.EventArgs.Empty); }
        protected override void OnClear() { Text = string.Empty; ClearClicked?.Invoke(this, System.EventArgs.Empty); }
    }

    public class DropDownStateChangedEventArgs : System.EventArgs
    {
        public DropDownStateChangedEventArgs(bool isDropDownOpened) { IsDropDownOpened = isDropDownOpened; }
        public bool IsDropDownOpened { get; }
    }

    /// <summary>What shows an editor's items in a page, popup or bottom sheet instead of its drop-down.</summary>
    public interface IContentContainerControllerListener
    {
        bool IsOpened { get; }
        void Show();
        bool Close(bool onLostFocus);
        void Update();
    }

    /// <summary>An editor over a list of items (its owner gives the list view and the selected item's text); the clear image clears the value.</summary>
    public class ItemsEditBase : TextEditBase
    {
        public ItemsEditBase(Context context) : base(context) { ClearImage = new ImageView(context); }
        public Popupmanagers.ICollectionViewOwner CollectionViewOwner { get; set; }
        public ImageView ClearImage { get; }
        public bool KeepFocusOnItemSelection { get; set; }
        public override string DisplayText => CollectionViewOwner?.SelectedItemTextFormatted?.ToString() ?? string.Empty;
        protected override void OnClear() => CollectionViewOwner?.ClearValue();
    }

    /// <summary>A combo box: a tap opens its drop-down (or the content container), which a selection closes unless focus is kept.</summary>
    public class ComboBoxEdit : ItemsEditBase
    {
        public interface IFormatter { string Format(Java.Lang.Object item); }
        public class FilterTextChangedEventArgs : System.EventArgs
        {
            public FilterTextChangedEventArgs(Java.Lang.ICharSequence filterText) { FilterText = filterText; }
            public Java.Lang.ICharSequence FilterText { get; }
        }

        /// <summary>The drop-down's list and item views.</summary>
        public class ComboBoxView : View { public ComboBoxView(Context context) : base(context) { } }
        public class ComboBoxItemView : View
        {
            public ComboBoxItemView(Context context) : base(context) { }
            public string Text { get; set; }
        }

        public ComboBoxEdit(Context context) : base(context) { }
        public IFormatter Formatter { get; set; }
        public event System.EventHandler<DropDownStateChangedEventArgs> DropDownStateChange;
        public event System.EventHandler<FilterTextChangedEventArgs> FilterTextChanged;
        public bool DropDownIconVisible { get; set; }
        public Drawable DropDownIcon { get; set; }
        public int DropDownIconColor { get; set; }
        public int DisabledDropDownIconColor { get; set; }
        public int DropDownBackgroundColor { get; set; }
        public bool FilterEnabled { get; set; }
        public bool AllowMultiselection { get; set; }
        public bool HasExternContainer { get; set; }
        public IContentContainerControllerListener ContentContainerController { get; set; }
        public View CustomInternalEditor { get; set; }
        public bool IsDropDownShown { get; private set; }
        public string ShownDisplayText { get; private set; }

        public void ShowDropDown()
        {
            if (IsDropDownShown || !Enabled || ReadOnly) return;
            IsDropDownShown = true;
            ContentContainerController?.Show();
            DropDownStateChange?.Invoke(this, new DropDownStateChangedEventArgs(true));
        }
        public void DismissDropDown(bool onLostFocus)
        {
            if (!IsDropDownShown) return;
            if (ContentContainerController != null && !ContentContainerController.Close(onLostFocus)) return;
            IsDropDownShown = false;
            DropDownStateChange?.Invoke(this, new DropDownStateChangedEventArgs(false));
        }
        /// <summary>Typing in the filter box.</summary>
        public void TypeFilter(string text) { if (FilterEnabled) FilterTextChanged?.Invoke(this, new FilterTextChangedEventArgs(new Java.Lang.String(text))); }
        public void HandleSelectionChanged() { RefreshDisplayText(); if (!KeepFocusOnItemSelection) DismissDropDown(false); }
        public void SelectedItemUpdated() => RefreshDisplayText();
        public void RefreshDisplayText() => ShownDisplayText = DisplayText;
        public void ReleaseResources() { ContentContainerController = null; CollectionViewOwner = null; }
        public override bool RequestFocus() { var r = base.RequestFocus(); if (r) ShowDropDown(); return r; }
    }

    /// <summary>A drop-down's items by position, each shown as its formatted text.</summary>
    public abstract class SimpleComboBoxAdapter : BaseAdapter
    {
        protected SimpleComboBoxAdapter(Context context) { Context = context; }
        public Context Context { get; }
        public abstract int GetPosition(Java.Lang.Object item);
        public abstract int GetSourcePosition(Java.Lang.Object item);
        public abstract Java.Lang.Object GetSourceItem(int position);
        public abstract Java.Lang.ICharSequence GetTextFormatted(int position);
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView as ComboBoxEdit.ComboBoxItemView ?? new ComboBoxEdit.ComboBoxItemView(Context);
            view.Text = GetTextFormatted(position)?.ToString();
            view.Background = CreateItemBackground();
            return view;
        }
        /// <summary>An item's background: its pressed and activated states.</summary>
        protected Drawable CreateItemBackground() => new StateListDrawable();
    }

    public enum DXAutoCompleteTextChangeReason { UserInput, ItemSelected, ProgrammaticChange }

    /// <summary>An auto-complete editor: typing raises FilterTextChanged (UserInput) and opens the drop-down of suggestions;
    /// a picked item's text replaces the typed one (ItemSelected); the search key submits the query.</summary>
    public class AutoCompleteEdit : ItemsEditBase
    {
        public class TextChangedEventArgs : System.EventArgs
        {
            public TextChangedEventArgs(DXAutoCompleteTextChangeReason reason) { Reason = reason; }
            public DXAutoCompleteTextChangeReason Reason { get; }
        }
        public class ItemSelectedEventArgs : System.EventArgs { }
        public class QuerySubmittedEventArgs : System.EventArgs
        {
            public QuerySubmittedEventArgs(Java.Lang.ICharSequence queryText) { QueryText = queryText; }
            public Java.Lang.ICharSequence QueryText { get; }
        }

        public AutoCompleteEdit(Context context) : base(context) { InternalEditor = new View(context); }
        public event System.EventHandler<TextChangedEventArgs> FilterTextChanged;
        public event System.EventHandler<DropDownStateChangedEventArgs> DropDownStateChanged;
        public event System.EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event System.EventHandler<QuerySubmittedEventArgs> QuerySubmitted;
        public View InternalEditor { get; }
        public ComboBoxEdit.IFormatter Formatter { get; set; }
        public bool AllowMultiselection { get; set; }
        public View CustomInternalEditor { get; set; }
        public bool ManageLoadingAutomatically { get; set; }
        public bool LoadingInProcess { get; set; }
        public string NoResultsFoundText { get; set; }
        public float? NoResultsFoundTextSize { get; set; }
        public Typeface NoResultsFoundTextTypeface { get; set; }
        public (float Start, float Top, float End, float Bottom)? NoResultsFoundTextPadding { get; private set; }
        public global::Android.Content.Res.ColorStateList NoResultsFoundTextTint { get; set; }
        public int WaitIndicatorColor { get; set; }
        public int DropDownBackgroundColor { get; set; }
        public DXIconVisibility SubmitIconVisibility { get; set; }
        public Drawable SubmitIcon { get; set; }
        public int SubmitIconColor { get; set; }
        public int DisabledSubmitIconColor { get; set; }
        public bool IsDropDownShown { get; private set; }
        public override string DisplayText => Text;

        public new string Text { get => base.Text; set => SetText(value, DXAutoCompleteTextChangeReason.ProgrammaticChange); }
        void SetText(string value, DXAutoCompleteTextChangeReason reason)
        {
            if ((value ?? string.Empty) == base.Text) return;
            base.Text = value;
            FilterTextChanged?.Invoke(this, new TextChangedEventArgs(reason));
        }
        /// <summary>The user types: the text changes and the suggestions open.</summary>
        public void Type(string text) { SetText(text, DXAutoCompleteTextChangeReason.UserInput); ShowDropDown(); }
        /// <summary>The search key: submits the typed text.</summary>
        public void SubmitQuery() => QuerySubmitted?.Invoke(this, new QuerySubmittedEventArgs(new Java.Lang.String(Text)));
        /// <summary>An item was picked: its text replaces the typed one and the drop-down closes.</summary>
        public void HandleSelectionChanged()
        {
            var picked = CollectionViewOwner?.SelectedItemTextFormatted?.ToString();
            if (!AllowMultiselection && picked != null) SetText(picked, DXAutoCompleteTextChangeReason.ItemSelected);
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs());
            DismissDropDown(false);
        }
        public void ShowDropDown()
        {
            if (IsDropDownShown || !Enabled || ReadOnly) return;
            IsDropDownShown = true;
            DropDownStateChanged?.Invoke(this, new DropDownStateChangedEventArgs(true));
        }
        public void DismissDropDown(bool onLostFocus)
        {
            if (!IsDropDownShown) return;
            IsDropDownShown = false;
            DropDownStateChanged?.Invoke(this, new DropDownStateChangedEventArgs(false));
        }
        public void SetNoResultsFoundTextSize(ComplexUnitType unit, float value) => NoResultsFoundTextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetNoResultsFoundTextPaddingRelative(ComplexUnitType unit, float start, float top, float end, float bottom)
        {
            var m = Context.Resources.DisplayMetrics;
            NoResultsFoundTextPadding = (TypedValue.ApplyDimension(unit, start, m), TypedValue.ApplyDimension(unit, top, m), TypedValue.ApplyDimension(unit, end, m), TypedValue.ApplyDimension(unit, bottom, m));
        }
        public void ResetNoResultsFoundTextPadding() => NoResultsFoundTextPadding = null;
        public void SetSelection(int position) => SetSelection(position, position);
    }

    public enum DXTimeFormatMode { Auto, H12, H24 }
    public interface ITimeFormatter { Java.Lang.ICharSequence FormatFormatted(int hour, int minute, bool is24Hour); }

    public class DialogStateChangedEventArgs : System.EventArgs
    {
        public DialogStateChangedEventArgs(bool isDialogShown) { IsDialogShown = isDialogShown; }
        public bool IsDialogShown { get; }
    }

    /// <summary>A time editor: its dialog shows and hides as asked (telling DialogStateChange); a time picked in it (PickTime) raises TimeChanged.</summary>
    public class TimeEdit : EditBase
    {
        public class TimeChangedEventArgs : System.EventArgs
        {
            public TimeChangedEventArgs(int hour, int minute) { Hour = hour; Minute = minute; }
            public int Hour { get; }
            public int Minute { get; }
        }

        OnClickHandledListener timeIconListener;
        public TimeEdit(Context context) : base(context) { }
        public AndroidX.Fragment.App.FragmentManager FragmentManager { get; set; }
        public event System.EventHandler<TimeChangedEventArgs> TimeChanged;
        public event System.EventHandler<DialogStateChangedEventArgs> DialogStateChange;
        public int Hour { get; private set; } = -1;
        public int Minute { get; private set; } = -1;
        public DXTimeFormatMode TimeFormatMode { get; set; }
        public Drawable TimeIcon { get; set; }
        public bool TimeIconVisible { get; set; }
        public int TimeIconColor { get; set; }
        public int DisabledTimeIconColor { get; set; }
        public ITimeFormatter Formatter { get; set; }
        public bool IsDialogShown { get; private set; }
        public override string DisplayText => Formatter?.FormatFormatted(Hour, Minute, TimeFormatMode != DXTimeFormatMode.H12)?.ToString() ?? string.Empty;
        public void SetTime(int hour, int minute) { Hour = hour; Minute = minute; }
        public void ClearTime() => SetTime(-1, -1);
        public void SetTimeIconClickedListener(OnClickHandledListener listener) => timeIconListener = listener;
        public void ShowTimeDialog() => SetDialogShown(true);
        public void HideTimeDialog() => SetDialogShown(false);
        void SetDialogShown(bool shown)
        {
            if (IsDialogShown == shown) return;
            IsDialogShown = shown;
            DialogStateChange?.Invoke(this, new DialogStateChangedEventArgs(shown));
        }
        /// <summary>The user picks a time in the dialog, which closes.</summary>
        public void PickTime(int hour, int minute)
        {
            SetTime(hour, minute);
            TimeChanged?.Invoke(this, new TimeChangedEventArgs(hour, minute));
            HideTimeDialog();
        }
        /// <summary>A tap on the time icon: its listener, else the dialog opens.</summary>
        public void PerformTimeIconClick() { if (timeIconListener?.OnHandledClick(this) != true) ShowTimeDialog(); }
    }

    public interface IDateFormatter { Java.Lang.ICharSequence FormatFormatted(int year, int monthZeroBased, int dayOfMonth); }
    public interface IDateEditPickerListener { void Show(); void Dismiss(); }

    /// <summary>A date editor (months from 0, as Android counts them): its dialog (or the picker listener's) shows and hides as asked;
    /// a date picked in it (PickDate) raises DateChanged.</summary>
    public class DateEdit : EditBase
    {
        public class DateChangedEventArgs : System.EventArgs
        {
            public DateChangedEventArgs(int year, int month, int dayOfMonth) { Year = year; Month = month; DayOfMonth = dayOfMonth; }
            public int Year { get; }
            public int Month { get; }
            public int DayOfMonth { get; }
        }
        public class MinDateChangedEventArgs : DateChangedEventArgs { public MinDateChangedEventArgs(int y, int m, int d) : base(y, m, d) { } }
        public class MaxDateChangedEventArgs : DateChangedEventArgs { public MaxDateChangedEventArgs(int y, int m, int d) : base(y, m, d) { } }

        OnClickHandledListener dateIconListener;
        public DateEdit(Context context) : base(context) { }
        public AndroidX.Fragment.App.FragmentManager FragmentManager { get; set; }
        public event System.EventHandler<DateChangedEventArgs> DateChanged;
        public event System.EventHandler<MinDateChangedEventArgs> MinDateChanged;
        public event System.EventHandler<MaxDateChangedEventArgs> MaxDateChanged;
        public event System.EventHandler<DialogStateChangedEventArgs> DialogStateChange;
        public IDateEditPickerListener DatePickerListener { get; set; }
        public (int Year, int Month, int Day) CurrentDate { get; private set; } = (-1, -1, -1);
        public (int Year, int Month, int Day) MinDate { get; private set; }
        public (int Year, int Month, int Day) MaxDate { get; private set; }
        public Drawable DateIcon { get; set; }
        public bool DateIconVisible { get; set; }
        public int DateIconColor { get; set; }
        public int DisabledDateIconColor { get; set; }
        public IDateFormatter Formatter { get; set; }
        public bool IsDialogShown { get; private set; }
        public string ShownDate { get; private set; }
        public override string DisplayText => Formatter?.FormatFormatted(CurrentDate.Year, CurrentDate.Month, CurrentDate.Day)?.ToString()
            ?? (CurrentDate.Year < 0 ? string.Empty : new System.DateTime(CurrentDate.Year, CurrentDate.Month + 1, CurrentDate.Day).ToShortDateString());
        public void SetCurrentDate(int year, int month, int day) { CurrentDate = (year, month, day); RefreshDisplayDate(); }
        public void ClearCurrentDate() => SetCurrentDate(-1, -1, -1);
        public void SetMinDate(int year, int month, int day) => MinDate = (year, month, day);
        public void SetMaxDate(int year, int month, int day) => MaxDate = (year, month, day);
        public void SetDateIconClickedListener(OnClickHandledListener listener) => dateIconListener = listener;
        public void RefreshDisplayDate() => ShownDate = DisplayText;
        public void ShowDateDialog()
        {
            if (IsDialogShown) return;
            IsDialogShown = true;
            DatePickerListener?.Show();
            DialogStateChange?.Invoke(this, new DialogStateChangedEventArgs(true));
        }
        public void HideDateDialog()
        {
            if (!IsDialogShown) return;
            IsDialogShown = false;
            DatePickerListener?.Dismiss();
            DialogStateChange?.Invoke(this, new DialogStateChangedEventArgs(false));
        }
        /// <summary>The user picks a date in the (native) dialog, which closes.</summary>
        public void PickDate(int year, int month, int day)
        {
            SetCurrentDate(year, month, day);
            DateChanged?.Invoke(this, new DateChangedEventArgs(year, month, day));
            HideDateDialog();
        }
        /// <summary>A tap on the date icon: its listener, else the dialog opens.</summary>
        public void PerformDateIconClick() { if (dateIconListener?.OnHandledClick(this) != true) ShowDateDialog(); }
    }

    public interface IChipAction
    {
        bool OnCloseIconTap();
        bool OnSingleTapConfirmed();
        bool OnDoubleTap();
        bool OnLongPress();
        bool OnSingleTapUp();
        void OnLayoutChanged();
    }

    /// <summary>A chip: its text, icons, colours and content as set; a tap, double tap, long press or a tap on its close icon
    /// reaches its ChipAction.</summary>
    public class Chip : ViewGroup
    {
        public Chip(Context context) : base(context) { }
        public IChipAction ChipAction { get; set; }
        public string Text { get; set; }
        public Typeface Typeface { get; set; } = Typeface.Default;
        public float TextSize { get; set; } = 14f;
        public bool Checked { get; set; }
        public Drawable ChipIcon { get; set; }
        public Drawable CheckedIcon { get; set; }
        public Drawable CloseIcon { get; set; }
        public bool ChipIconVisible { get; set; }
        public bool CheckedIconVisible { get; set; }
        public bool CloseIconVisible { get; set; }
        public bool RoundedIcon { get; set; }
        public bool UseRippleEffect { get; set; }
        public float IconIndent { get; set; }
        public float CloseIconIndent { get; set; }
        public float BorderThickness { get; set; }
        public int HorizontalContentAlignment { get; set; }
        public int VerticalContentAlignment { get; set; }
        public View ContentView { get; set; }
        public (int Width, int Height) IconSize { get; private set; }
        public float[] CornerRadii { get; private set; }
        public (int Left, int Top, int Right, int Bottom) Padding { get; private set; }
        public int PressedBackgroundColor { get; set; }
        public int DisabledBackgroundColor { get; set; }
        public int SelectedBackgroundColor { get; set; }
        public int SelectedDisabledBackgroundColor { get; set; }
        public int EnabledBackgroundColor { get; set; }
        public int EnabledTextColor { get; set; }
        public int PressedTextColor { get; set; }
        public int DisabledTextColor { get; set; }
        public int SelectedTextColor { get; set; }
        public int SelectedDisabledTextColor { get; set; }
        public int EnabledBorderColor { get; set; }
        public int PressedBorderColor { get; set; }
        public int DisabledBorderColor { get; set; }
        public int SelectedBorderColor { get; set; }
        public int SelectedDisabledBorderColor { get; set; }
        public int EnabledIconColor { get; set; }
        public int PressedIconColor { get; set; }
        public int DisabledIconColor { get; set; }
        public int SelectedIconColor { get; set; }
        public int SelectedDisabledIconColor { get; set; }
        public int EnabledCheckIconColor { get; set; }
        public int PressedCheckIconColor { get; set; }
        public int DisabledCheckIconColor { get; set; }
        public int EnabledCloseIconColor { get; set; }
        public int PressedCloseIconColor { get; set; }
        public int DisabledCloseIconColor { get; set; }
        public int SelectedCloseIconColor { get; set; }
        public int SelectedDisabledCloseIconColor { get; set; }
        public void SetTextSize(ComplexUnitType unit, float value) => TextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void UpdateIconSize(int width, int height) => IconSize = (width, height);
        public void SetCornerRadii(float topLeft, float topRight, float bottomLeft, float bottomRight) => CornerRadii = new[] { topLeft, topRight, bottomLeft, bottomRight };
        public void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);
        /// <summary>
        /// An empty body in this stub, so a call asks for nothing. In Android, RequestLayout, which
        /// views inherit from View, marks the view for a new measure and layout pass.
        /// </summary>
        public void RequestLayout() { }
        /// <summary>A user's tap on the chip (on its close icon when closeIcon and it is shown).</summary>
        public bool PerformClick(bool closeIcon = false) => Enabled && (closeIcon && CloseIconVisible ? ChipAction?.OnCloseIconTap() : ChipAction?.OnSingleTapUp()) == true;
    }

    public enum ChipItemsProviderViewType { Chip, InputView }
    public interface IChipGroupAction { void OnLayoutChanged(); }
    public interface IChipItemViewProvider
    {
        int ItemCount { get; }
        View GetViewByIndex(int index);
        void UpdateView(View view, int index);
        ChipItemsProviderViewType GetViewTypeByIndex(int index);
        void RecycleView(View view, int index, int viewType);
    }

    /// <summary>A group of chips: the provider's views as its items, laid out anew (told to ChipGroupAction) when they change.</summary>
    public class ChipGroup : ViewGroup
    {
        IChipItemViewProvider provider;
        public ChipGroup(Context context) : base(context) { }
        /// <summary>The chips' views come from the provider: those it holds are taken when it is set.</summary>
        public IChipItemViewProvider Provider { get => provider; set { provider = value; SetItemsNeedUpdate(); } }
        public IChipGroupAction ChipGroupAction { get; set; }
        public int BackgroundColor { get; private set; }
        public int VerticalItemSpacing { get; set; }
        public int HorizontalItemSpacing { get; set; }
        public bool Multiline { get; set; }
        public bool ScrollBarVisible { get; set; }
        public (int Left, int Top, int Right, int Bottom) Padding { get; private set; }
        public List<View> Items { get; } = new();
        public void SetBackgroundColor(int color) => BackgroundColor = color;
        public void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);
        /// <summary>Takes the provider's views anew.</summary>
        public void SetItemsNeedUpdate()
        {
            Items.Clear();
            for (int i = 0; i < (Provider?.ItemCount ?? 0); i++)
            {
                var view = Provider.GetViewByIndex(i);
                Provider.UpdateView(view, i);
                Items.Add(view);
            }
            ChipGroupAction?.OnLayoutChanged();
        }
    }

    public class CheckEdit : ViewGroup
    {
        public interface IListener { void OnValueChanged(DXCheckEditValue newValue); }

        public CheckEdit(Context context) : base(context) { }
        public DXCheckEditValue Value { get; private set; }
        public string Label { get; set; }
        public bool IntermediateValueUserInputted { get; set; }
        public DXCheckBoxPosition CheckboxPosition { get; set; }
        public GravityFlags CheckboxGravity { get; set; }
        public GravityFlags LabelGravity { get; set; }
        public float CheckboxIndent { get; private set; }
        public int CheckBoxColor { get; set; }
        public int CheckedCheckBoxColor { get; set; }
        public int DisabledCheckBoxColor { get; set; }
        public int DisabledCheckedCheckBoxColor { get; set; }
        public int LabelTextColor { get; set; }
        public int DisabledLabelTextColor { get; set; }
        public Typeface LabelTypeface { get; set; } = Typeface.Default;
        public float LabelTextSize { get; set; } = 16f;
        public PaintFlags LabelPaintFlags { get; set; }
        public Drawable CheckboxDrawable { get; set; }
        public IListener OnActionListener { get; set; }
        public bool IsInitializing { get; private set; }

        public void BeginInit() => IsInitializing = true;
        public void EndInit() => IsInitializing = false;
        public void SetValue(DXCheckEditValue value, bool notify)
        {
            if (Value == value) return;
            Value = value;
            if (notify) OnActionListener?.OnValueChanged(value);
        }
        public void SetCheckboxIndent(ComplexUnitType unit, float value) => CheckboxIndent = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetLabelTextSize(ComplexUnitType unit, float value) => LabelTextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);

        /// <summary>A user's tap: unchecked → checked → (indeterminate, where the user may input it) → unchecked.</summary>
        public bool PerformClick()
        {
            var next = Value switch
            {
                DXCheckEditValue.Unchecked => DXCheckEditValue.Checked,
                DXCheckEditValue.Checked => IntermediateValueUserInputted ? DXCheckEditValue.Indeterminate : DXCheckEditValue.Unchecked,
                _ => DXCheckEditValue.Unchecked,
            };
            SetValue(next, true);
            return true;
        }

        /// <summary>
        /// Each of these three gives a new blank drawable in this stub and ignores the context,
        /// where the library gives the checkbox's image for that state.
        /// </summary>
        public static Drawable GetDefaultCheckedCheckboxDrawable(Context context) => new Drawable();
        public static Drawable GetDefaultUncheckedCheckboxDrawable(Context context) => new Drawable();
        public static Drawable GetDefaultIndeterminateCheckboxDrawable(Context context) => new Drawable();
    }
}

namespace DevExpress.Android.Editors.Popupmanagers
{
    /// <summary>The owner of an items editor's list: the list's view, whether a value is chosen, its text.</summary>
    public interface ICollectionViewOwner
    {
        bool HasValue { get; }
        void ClearValue();
        bool IsDataSourceEmpty { get; }
        global::Android.Views.View CollectionView { get; }
        Java.Lang.ICharSequence SelectedItemTextFormatted { get; }
        void EnsureSelectionVisible();
    }
}

namespace DevExpress.Android.Editors.Layout
{
    /// <summary>Told the box's margin when the editor lays its box out.</summary>
    public abstract class OnBoxMarginChangedListener : Java.Lang.Object
    {
        public abstract void OnChange(global::Android.Graphics.Rect margin);
    }
}

namespace DevExpress.Android.Editors.Dropdown.Utils
{
    public class Rectangle
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }
}

namespace DevExpress.Android.Core { internal static class NamespaceMarker { } }
namespace DevExpress.Maui.Controls.Android.Handlers { internal static class NamespaceMarker { } }
namespace DevExpress.Android.Editors.Internal { internal static class NamespaceMarker { } }
