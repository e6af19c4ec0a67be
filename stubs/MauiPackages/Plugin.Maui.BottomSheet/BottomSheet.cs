// Stands in for Plugin.Maui.BottomSheet (BottomSheet, BottomSheetContent, IBottomSheet): a sheet
// that slides up over the page. Open while IsOpen; closing raises Closing then Closed and takes it
// off the navigation stack. The host renders the top sheet of BottomSheetNavigationService.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Plugin.Maui.BottomSheet.Navigation;
using BottomSheetState = Plugin.BottomSheet.BottomSheetState;

namespace Plugin.Maui.BottomSheet;

public interface IBottomSheet
{
    ICollection<BottomSheetState> States { get; set; }
    BottomSheetState CurrentState { get; set; }
    bool IsOpen { get; set; }
    event EventHandler Closing;
    event EventHandler Closed;
}

// Why a sheet is asked to close.
public enum CloseActionType
{
    BackButton,
}

public class BottomSheetContentView : ContentView
{
}

// The body of a sheet.
public class BottomSheetContent : BottomSheetContentView
{
}

public class BottomSheet : ContentView, IBottomSheet
{
    public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(
        nameof(IsOpen), typeof(bool), typeof(BottomSheet), false,
        propertyChanged: (b, o, n) => ((BottomSheet)b).OnIsOpenChanged((bool)n));
    public static readonly BindableProperty StatesProperty = BindableProperty.Create(
        nameof(States), typeof(ICollection<BottomSheetState>), typeof(BottomSheet),
        defaultValueCreator: _ => new List<BottomSheetState> { BottomSheetState.Medium, BottomSheetState.Large });
    public static readonly BindableProperty CurrentStateProperty = BindableProperty.Create(
        nameof(CurrentState), typeof(BottomSheetState), typeof(BottomSheet), BottomSheetState.Medium);
    public static readonly BindableProperty IsCancelableProperty =
        BindableProperty.Create(nameof(IsCancelable), typeof(bool), typeof(BottomSheet), true);
    public static readonly BindableProperty IsDraggableProperty =
        BindableProperty.Create(nameof(IsDraggable), typeof(bool), typeof(BottomSheet), true);
    public static readonly BindableProperty HasHandleProperty =
        BindableProperty.Create(nameof(HasHandle), typeof(bool), typeof(BottomSheet), false);
    public static readonly BindableProperty IsModalProperty =
        BindableProperty.Create(nameof(IsModal), typeof(bool), typeof(BottomSheet), false);
    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(BottomSheet), 0f);

    public BottomSheet() => CloseCommand = new Command(() => IsOpen = false);

    public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

    [TypeConverter(typeof(StringToBottomSheetStateTypeConverter))]
    public ICollection<BottomSheetState> States
    {
        get => (ICollection<BottomSheetState>)GetValue(StatesProperty);
        set => SetValue(StatesProperty, value);
    }

    public BottomSheetState CurrentState { get => (BottomSheetState)GetValue(CurrentStateProperty); set => SetValue(CurrentStateProperty, value); }
    public bool IsCancelable { get => (bool)GetValue(IsCancelableProperty); set => SetValue(IsCancelableProperty, value); }
    public bool IsDraggable { get => (bool)GetValue(IsDraggableProperty); set => SetValue(IsDraggableProperty, value); }
    public bool HasHandle { get => (bool)GetValue(HasHandleProperty); set => SetValue(HasHandleProperty, value); }
    public bool IsModal { get => (bool)GetValue(IsModalProperty); set => SetValue(IsModalProperty, value); }
    public float CornerRadius { get => (float)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

    // Closes the sheet.
    public ICommand CloseCommand { get; }

    // The page the sheet was opened over.
    public Page PageParent { get; internal set; }

    public event EventHandler Closing;
    public event EventHandler Closed;

    // The host calls this for the back button: a cancelable sheet is asked to close.
    public void RequestClose(CloseActionType action)
    {
        if (IsCancelable)
            Close(this, action);
    }

    protected virtual void Close(object sender, CloseActionType e) => CloseCommand.Execute(null);

    void OnIsOpenChanged(bool open)
    {
        if (open)
        {
            Parent ??= (Element)PageParent ?? Application.Current?.Windows.FirstOrDefault();
            return;
        }
        Closing?.Invoke(this, EventArgs.Empty);
        BottomSheetNavigationService.Remove(this);
        Closed?.Invoke(this, EventArgs.Empty);
    }
}

// "Medium,Large" in XAML or code: the states a sheet may take.
public class StringToBottomSheetStateTypeConverter : TypeConverter
{
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
        ((string)value).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Select(Enum.Parse<BottomSheetState>).ToList();
}
