/*
 * Defines a date editor on top of the shared editor base, its resolved appearance, the texts for
 * its picker buttons, and a wrapper around the calendar dialog. The editor holds its date in a
 * nullable bindable property with two-way binding, next to its bounds, icon and picker settings.
 * When Show is called, the wrapper copies the editor's bounds and date into the dialog. OK then
 * writes the dialog's selection back, CLEAR writes null, and CANCEL changes nothing. The buttons
 * only close the popup, and the dialog's Closed event resets IsPickerShown to false. A
 * PickerButtonAreaTemplate receives the three commands and the editor through a small view model.
 */
using System;
using System.Windows.Input;
using DevExpress.Maui.Controls;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors {
    /// <summary>
    /// Extends the handler-facing editor contract with the date icon: whether a click on it has a
    /// listener, and a way to deliver that click.
    /// </summary>
    internal interface IDateEditController : IEditController {
        bool HasDateIconClickedHandler { get; }
        void SendDateIconClicked();
    }

    public enum EditorStringId { DateEdit_Picker_OK, DateEdit_Picker_CANCEL, DateEdit_Picker_CLEAR, DetailEditFormPage_Title, DetailNewFormPage_Title, DetailEditFormPage_Save }

    // The editors' texts (in English).
    public static class EditorLocalizer {
        /// <summary>
        /// Maps each key to its text. DateEdit_Picker_CLEAR has no arm of its own and gets "CLEAR"
        /// from the default arm, as would any value outside the enum, e.g. (EditorStringId)99.
        /// </summary>
        public static string GetString(EditorStringId id) => id switch {
            EditorStringId.DateEdit_Picker_OK => "OK",
            EditorStringId.DateEdit_Picker_CANCEL => "CANCEL",
            EditorStringId.DetailEditFormPage_Title => "Edit",
            EditorStringId.DetailNewFormPage_Title => "New",
            EditorStringId.DetailEditFormPage_Save => "SAVE",
            _ => "CLEAR",
        };
    }

    public class DateEditActualAppearance : EditBaseActualAppearance {
        /// <summary>
        /// Internal, so only code in this assembly, such as DateEdit's CreateActualAppearance
        /// override, builds one.
        /// </summary>
        internal DateEditActualAppearance(DateEdit owner) : base(owner) { }
        /// <summary>
        /// Resolves in two steps: the editor's own DateIconColor if set, else the inherited
        /// IconColor, which is the editor's IconColor or the base default. With both unset, the
        /// date icon uses the IconColor default; with only IconColor set, it follows that color.
        /// </summary>
        public Color DateIconColor => ((DateEdit)owner).DateIconColor ?? IconColor;
    }

    // A date editor: a date picked or typed in it is kept within MinDate..MaxDate (its handler bounds it; Date set in code is kept as set);
    // its picker is the suite's calendar dialog unless UseNativePicker.
    public class DateEdit : EditBase, IDateEditController {
        static readonly BPRegistrar<DateEdit> register = new BPRegistrar<DateEdit>();
        /// <summary>
        /// Null means no date. Two-way by default, so a date written into Date by the dialog flows
        /// back to a bound source even when the binding sets no mode.
        /// </summary>
        public static readonly BindableProperty DateProperty = register.Create<DateTime?>(nameof(Date), null, defaultBindingMode: BindingMode.TwoWay);
        /// <summary>
        /// The bounds default to 1900-01-01 and 2100-12-31 and are copied into the dialog's picker
        /// on each Show; setting Date in code does not consult them here.
        /// </summary>
        public static readonly BindableProperty MinDateProperty = register.Create(nameof(MinDate), new DateTime(1900, 1, 1));
        public static readonly BindableProperty MaxDateProperty = register.Create(nameof(MaxDate), new DateTime(2100, 12, 31));
        /// <summary>
        /// The date icon image raises IconPropertyChanged tagged IconType.Date, so a listener on
        /// the editor contract can reload just that icon; the date icon's color and visibility
        /// properties below have no changed callback here.
        /// </summary>
        public static readonly BindableProperty DateIconProperty = register.Create<ImageSource>(nameof(DateIcon), null, (x, _, _) => x.RaiseIconPropertyChanged(IconType.Date, nameof(DateIcon)));
        public static readonly BindableProperty IsDateIconVisibleProperty = register.Create(nameof(IsDateIconVisible), true);
        public static readonly BindableProperty DateIconColorProperty = register.Create<Color>(nameof(DateIconColor), null);
        public static readonly BindableProperty DisplayFormatProperty = register.Create<string>(nameof(DisplayFormat), null);
        /// <summary>
        /// Two-way by default, so a bound view model sees the picker close when the dialog wrapper
        /// sets this back to false.
        /// </summary>
        public static readonly BindableProperty IsPickerShownProperty = register.Create(nameof(IsPickerShown), false, defaultBindingMode: BindingMode.TwoWay);
        public static readonly BindableProperty UseNativePickerProperty = register.Create(nameof(UseNativePicker), false);
        public static readonly BindableProperty AutofillContentTypeProperty = register.Create(nameof(AutofillContentType), DateAutofillContentType.None);
        public static readonly BindableProperty PickerButtonAreaTemplateProperty = register.Create<DataTemplate>(nameof(PickerButtonAreaTemplate), null);

        public DateTime? Date { get => (DateTime?)GetValue(DateProperty); set => SetValue(DateProperty, value); }
        public DateTime MinDate { get => (DateTime)GetValue(MinDateProperty); set => SetValue(MinDateProperty, value); }
        public DateTime MaxDate { get => (DateTime)GetValue(MaxDateProperty); set => SetValue(MaxDateProperty, value); }
        public ImageSource DateIcon { get => (ImageSource)GetValue(DateIconProperty); set => SetValue(DateIconProperty, value); }
        public bool IsDateIconVisible { get => (bool)GetValue(IsDateIconVisibleProperty); set => SetValue(IsDateIconVisibleProperty, value); }
        public Color DateIconColor { get => (Color)GetValue(DateIconColorProperty); set => SetValue(DateIconColorProperty, value); }
        public string DisplayFormat { get => (string)GetValue(DisplayFormatProperty); set => SetValue(DisplayFormatProperty, value); }
        public bool IsPickerShown { get => (bool)GetValue(IsPickerShownProperty); set => SetValue(IsPickerShownProperty, value); }
        public bool UseNativePicker { get => (bool)GetValue(UseNativePickerProperty); set => SetValue(UseNativePickerProperty, value); }
        public DateAutofillContentType AutofillContentType { get => (DateAutofillContentType)GetValue(AutofillContentTypeProperty); set => SetValue(AutofillContentTypeProperty, value); }
        public DataTemplate PickerButtonAreaTemplate { get => (DataTemplate)GetValue(PickerButtonAreaTemplateProperty); set => SetValue(PickerButtonAreaTemplateProperty, value); }
        /// <summary>
        /// The cast holds because CreateActualAppearance is overridden to build a
        /// DateEditActualAppearance. The base constructor makes that call, so the object exists
        /// before any DateEdit constructor code runs.
        /// </summary>
        public new DateEditActualAppearance ActualAppearance => (DateEditActualAppearance)base.ActualAppearance;
        protected override EditBaseActualAppearance CreateActualAppearance() => new DateEditActualAppearance(this);
        public event EventHandler DateIconClicked;
        /// <summary>
        /// Counts only DateIconClicked subscribers; unlike the four base icons, the date icon has
        /// no command property to count.
        /// </summary>
        public bool HasDateIconClickedHandler => DateIconClicked != null;
        /// <summary>
        /// Does nothing when there are no subscribers; the sender is the editor and the args are
        /// empty.
        /// </summary>
        public void SendDateIconClicked() => DateIconClicked?.Invoke(this, EventArgs.Empty);
        internal ImageSource GetDateIcon() => DateIcon;
    }

    // The buttons of the date picker as a PickerButtonAreaTemplate binds them.
    public class DateEditPickerButtonAreaViewModel {
        /// <summary>
        /// Only stores its arguments. All four properties are get-only, so a template binds one
        /// fixed set of commands for each view model.
        /// </summary>
        public DateEditPickerButtonAreaViewModel(ICommand okCommand, ICommand cancelCommand, ICommand clearCommand, DateEdit owner) {
            OkCommand = okCommand;
            CancelCommand = cancelCommand;
            ClearCommand = clearCommand;
            Owner = owner;
        }
        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        public ICommand ClearCommand { get; }
        public DateEdit Owner { get; }
    }
}

namespace DevExpress.Maui.Editors.Internal {
    // The suite's date picker dialog for a date editor: opens on the editor's date; OK sets the picked date, CLEAR clears it.
    class AdvancedDateEditPickerDialogWrapper : IDisposable {
        readonly DateEdit owner;
        /// <summary>
        /// Created together with the wrapper. Dispose unhooks the event handlers but neither closes
        /// nor releases this dialog.
        /// </summary>
        readonly AdvancedDatePickerDialog dialog = new AdvancedDatePickerDialog();
        /// <summary>
        /// The owner's footer content is applied before the handlers are hooked. The four
        /// subscriptions made here are exactly the ones Dispose removes.
        /// </summary>
        public AdvancedDateEditPickerDialogWrapper(DateEdit owner) {
            this.owner = owner;
            dialog.UpdateFooterContent(owner);
            dialog.OkClicked += OnOkClicked;
            dialog.CancelClicked += OnCancelClicked;
            dialog.ClearClicked += OnClearClicked;
            dialog.Closed += OnClosed;
        }
        public View Popup => dialog.Popup;
        /// <summary>
        /// Copies the editor's current bounds and date into the picker on every call, so changes
        /// made while the popup was closed show at the next open, then opens the popup. Popup must
        /// be a DXPopup, or the cast throws.
        /// </summary>
        public void Show() {
            dialog.Picker.MinDate = owner.MinDate;
            dialog.Picker.MaxDate = owner.MaxDate;
            dialog.Picker.SelectedDate = owner.Date;
            ((DXPopup)Popup).IsOpen = true;
        }
        /// <summary>
        /// Closing goes through the popup's IsOpen; IsPickerShown is left to OnClosed.
        /// </summary>
        public void Dismiss() => ((DXPopup)Popup).IsOpen = false;
        void OnOkClicked(object sender, EventArgs e) {
            // Writes the picker's selection, which may be null, into the editor's two-way Date,
            // then closes.
            owner.Date = dialog.Picker.SelectedDate;
            Dismiss();
        }
        /// <summary>
        /// Closes without touching Date, so the editor keeps its previous value.
        /// </summary>
        void OnCancelClicked(object sender, EventArgs e) => Dismiss();
        void OnClearClicked(object sender, EventArgs e) {
            // Clears the date instead of taking the picker's selection, then closes.
            owner.Date = null;
            Dismiss();
        }
        /// <summary>
        /// Because the buttons only close the popup, IsPickerShown is reset here on the dialog's
        /// Closed event.
        /// </summary>
        void OnClosed(object sender, EventArgs e) => owner.IsPickerShown = false;
        /// <summary>
        /// Removes the same four handlers the constructor added, so later dialog events no longer
        /// reach this wrapper or its editor.
        /// </summary>
        public void Dispose() {
            dialog.OkClicked -= OnOkClicked;
            dialog.CancelClicked -= OnCancelClicked;
            dialog.ClearClicked -= OnClearClicked;
            dialog.Closed -= OnClosed;
        }
    }
}
