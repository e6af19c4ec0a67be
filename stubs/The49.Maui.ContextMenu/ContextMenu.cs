// Stands in for The49.Maui.ContextMenu: the menu a view shows on a long press (or on a tap where
// ShowMenuOnClick is set) is kept on the view as a template; the menu's elements inherit the view's
// binding context, and a tapped action runs its command and raises Clicked. Nothing native is shown.
using System.Collections.ObjectModel;
using System.Windows.Input;

[assembly: XmlnsDefinition("https://schemas.the49.com/dotnet/2023/maui", "The49.Maui.ContextMenu")]

namespace The49.Maui.ContextMenu;

public static class ContextMenu
{
	public static readonly BindableProperty MenuProperty = BindableProperty.CreateAttached(
		"Menu", typeof(DataTemplate), typeof(ContextMenu), null);
	public static readonly BindableProperty ShowMenuOnClickProperty = BindableProperty.CreateAttached(
		"ShowMenuOnClick", typeof(bool), typeof(ContextMenu), false);

	public static DataTemplate GetMenu(BindableObject view) => (DataTemplate)view.GetValue(MenuProperty);
	public static void SetMenu(BindableObject view, DataTemplate menu) => view.SetValue(MenuProperty, menu);
	public static bool GetShowMenuOnClick(BindableObject view) => (bool)view.GetValue(ShowMenuOnClickProperty);
	public static void SetShowMenuOnClick(BindableObject view, bool value) => view.SetValue(ShowMenuOnClickProperty, value);
}

/// <summary>An entry of a menu: an action or a sub-menu.</summary>
public abstract class MenuElement : Element
{
	public static readonly BindableProperty TitleProperty = BindableProperty.Create(
		nameof(Title), typeof(string), typeof(MenuElement));

	public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
}

/// <summary>A menu: a title and its entries, which share its binding context.</summary>
public class Menu : MenuElement
{
	public Menu()
	{
		var children = new ObservableCollection<MenuElement>();
		children.CollectionChanged += (s, e) =>
		{
			foreach (var child in e.NewItems?.OfType<MenuElement>() ?? Enumerable.Empty<MenuElement>())
			{
				child.Parent = this;
				SetInheritedBindingContext(child, BindingContext);
			}
		};
		Children = children;
	}

	public IList<MenuElement> Children { get; }

	protected override void OnBindingContextChanged()
	{
		base.OnBindingContextChanged();
		foreach (var child in Children) SetInheritedBindingContext(child, BindingContext);
	}
}

/// <summary>An entry that does something when tapped.</summary>
public class Action : MenuElement
{
	public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(Action));
	public static readonly BindableProperty IsDestructiveProperty = BindableProperty.Create(nameof(IsDestructive), typeof(bool), typeof(Action), false);
	public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(Action));
	public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Action));

	public ImageSource Icon { get => (ImageSource)GetValue(IconProperty); set => SetValue(IconProperty, value); }
	public bool IsDestructive { get => (bool)GetValue(IsDestructiveProperty); set => SetValue(IsDestructiveProperty, value); }
	public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
	public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }

	public event EventHandler Clicked;

	/// <summary>What a tap on the entry does: raises Clicked, then runs the command.</summary>
	public void SendClicked()
	{
		Clicked?.Invoke(this, EventArgs.Empty);
		if (Command?.CanExecute(CommandParameter) == true) Command.Execute(CommandParameter);
	}
}
