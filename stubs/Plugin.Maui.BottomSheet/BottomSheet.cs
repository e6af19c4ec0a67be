// Stands in for Plugin.Maui.BottomSheet's BottomSheet: a sheet shown from the bottom over the
// current page, opened and closed by BottomSheetNavigationService (the host renders the top one).
using System.ComponentModel;
using System.Windows.Input;
using Plugin.BottomSheet;
using Plugin.Maui.BottomSheet.Navigation;

[assembly: XmlnsDefinition("http://pluginmauibottomsheet.com", "Plugin.Maui.BottomSheet")]
[assembly: XmlnsDefinition("http://pluginmauibottomsheet.com", "Plugin.BottomSheet")]
[assembly: XmlnsDefinition("http://pluginmauibottomsheet.com/platformconfiguration/android", "Plugin.Maui.BottomSheet.PlatformConfiguration.AndroidSpecific")]

namespace Plugin.Maui.BottomSheet;

/// <summary>What closed the sheet.</summary>
public enum CloseActionType { None, HardwareBackButton, TapOutside, SwipeDown, CloseButton }

public interface IBottomSheet
{
	IList<BottomSheetState> States { get; set; }
	BottomSheetState CurrentState { get; set; }
	bool IsOpen { get; }
	event EventHandler Opening, Opened, Closing, Closed;
}

/// <summary>The part of a sheet that holds its view (a sheet may also take a view directly).</summary>
public class BottomSheetContent : BottomSheetContentView { }

public class BottomSheetContentView : ContentView { }

public class BottomSheet : ContentView, IBottomSheet
{
	public static readonly BindableProperty StatesProperty = BindableProperty.Create(nameof(States), typeof(IList<BottomSheetState>), typeof(BottomSheet),
		defaultValueCreator: _ => new List<BottomSheetState> { BottomSheetState.Large });
	public static readonly BindableProperty CurrentStateProperty = BindableProperty.Create(nameof(CurrentState), typeof(BottomSheetState), typeof(BottomSheet), BottomSheetState.Large);
	public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(BottomSheet), false);

	[TypeConverter(typeof(StringToBottomSheetStateTypeConverter))]
	public IList<BottomSheetState> States { get => (IList<BottomSheetState>)GetValue(StatesProperty); set => SetValue(StatesProperty, value); }
	public BottomSheetState CurrentState { get => (BottomSheetState)GetValue(CurrentStateProperty); set => SetValue(CurrentStateProperty, value); }
	public bool IsOpen { get => (bool)GetValue(IsOpenProperty); private set => SetValue(IsOpenProperty, value); }

	public CornerRadius CornerRadius { get; set; }
	public bool IsDraggable { get; set; } = true;
	public bool HasHandle { get; set; } = true;
	public bool ShowHandle { get => HasHandle; set => HasHandle = value; }
	public bool IsModal { get; set; }
	/// <summary>When false, Back and a tap outside leave the sheet open.</summary>
	public bool IsCancelable { get; set; } = true;

	/// <summary>The page the sheet was opened over.</summary>
	public Page PageParent { get; private set; }

	/// <summary>Closes the sheet (through the navigation service when it opened it).</summary>
	public ICommand CloseCommand => new Command(() => Dismiss(CloseActionType.CloseButton));

	public event EventHandler Opening, Opened, Closing, Closed;

	/// <summary>The sheet was closed by the user (Back, a tap outside, a swipe, its close button).</summary>
	protected virtual void Close(object sender, CloseActionType e) { }

	/// <summary>The user's close action, as the host delivers it: ignored when the sheet is not cancelable.</summary>
	public void Cancel(CloseActionType action)
	{
		if (IsCancelable) Dismiss(action);
	}

	void Dismiss(CloseActionType action)
	{
		if (!IsOpen) return;
		if (Owner != null) Owner.Remove(this);
		else SetClosed();
		Close(this, action);
	}

	/// <summary>The navigation service whose stack holds the sheet while it is open.</summary>
	internal BottomSheetNavigationService Owner;

	internal void SetOpen()
	{
		PageParent = Application.Current?.Windows.FirstOrDefault()?.Page is { } root
			? root.Navigation.ModalStack.LastOrDefault() ?? root.Navigation.NavigationStack.LastOrDefault() ?? root : null;
		Opening?.Invoke(this, EventArgs.Empty);
		IsOpen = true;
		// The sheet slides in first: Opened follows when its open animation has run.
		Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(250), () => { if (IsOpen) Opened?.Invoke(this, EventArgs.Empty); });
	}

	internal void SetClosed()
	{
		Closing?.Invoke(this, EventArgs.Empty);
		IsOpen = false;
		Closed?.Invoke(this, EventArgs.Empty);
	}
}

/// <summary>Reads "Medium,Large" into the sheet's list of states.</summary>
public class StringToBottomSheetStateTypeConverter : TypeConverter
{
	public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

	public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) =>
		((string)value).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
			.Select(s => Enum.Parse<BottomSheetState>(s, true)).ToList();
}
