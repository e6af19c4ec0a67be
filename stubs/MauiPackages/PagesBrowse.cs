// Stands in for the outside MAUI packages (Mopups, Plugin.Maui.BottomSheet, CommunityToolkit.Maui,
// AlohaKit, FFImageLoading, epj.RadialDial) while the stubs/MauiPackages project is not there yet:
// only the members that the browse pages call. Compiled into the app by ObdeVio.csproj; the lead
// drops this file at merge when stubs/MauiPackages brings the same members.
using System.Collections.ObjectModel;

[assembly: XmlnsDefinition("http://pluginmauibottomsheet.com", "Plugin.Maui.BottomSheet")]

namespace AlohaKit.Animations { }
namespace AlohaKit.Animations.Models { }
namespace CommunityToolkit.Maui { }
namespace CommunityToolkit.Maui.Alerts { }
namespace CommunityToolkit.Maui.Core { }
namespace CommunityToolkit.Maui.Extensions { }
namespace CommunityToolkit.Maui.Layouts { }
namespace CommunityToolkit.Maui.Views { }
namespace FFImageLoading.Transformations { }
namespace epj.RadialDial.Maui { }

namespace CommunityToolkit.Maui.Core.Extensions
{
	public static class ObservableExtensions
	{
		public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> source) => new(source);
	}
}

namespace Mopups.Events
{
	public class PopupNavigationEventArgs : EventArgs
	{
		public PopupNavigationEventArgs(Mopups.Pages.PopupPage page, bool isAnimated) { Page = page; IsAnimated = isAnimated; }
		public Mopups.Pages.PopupPage Page { get; }
		public bool IsAnimated { get; }
	}
}

namespace Mopups.Pages
{
	/// <summary>A page shown above the current one by MopupService.</summary>
	public class PopupPage : ContentPage
	{
		public bool CloseWhenBackgroundIsClicked { get; set; } = true;
		protected virtual void OnDisappearingAnimationBegin() { }
		internal void RaiseDisappearingAnimationBegin() => OnDisappearingAnimationBegin();
	}
}

namespace Mopups.Services
{
	/// <summary>The stack of popups shown above the app's pages.</summary>
	public class MopupService
	{
		public static MopupService Instance { get; } = new();
		readonly List<Mopups.Pages.PopupPage> stack = new();
		public IReadOnlyList<Mopups.Pages.PopupPage> PopupStack => stack;
		public event EventHandler<Mopups.Events.PopupNavigationEventArgs> Pushed;
		public event EventHandler<Mopups.Events.PopupNavigationEventArgs> Popped;
		public Task PushAsync(Mopups.Pages.PopupPage page, bool animate = true)
		{
			stack.Add(page);
			page.Parent ??= Application.Current;
			Pushed?.Invoke(this, new(page, animate));
			return Task.CompletedTask;
		}
		public Task PopAsync(bool animate = true)
		{
			if (stack.Count == 0) return Task.CompletedTask;
			var page = stack[^1];
			stack.RemoveAt(stack.Count - 1);
			page.RaiseDisappearingAnimationBegin();
			Popped?.Invoke(this, new(page, animate));
			return Task.CompletedTask;
		}
		public async Task PopAllAsync(bool animate = true) { while (stack.Count > 0) await PopAsync(animate); }
	}
}

namespace Plugin.Maui.BottomSheet
{
	public enum BottomSheetState { Peek, Medium, Large, Expanded, HalfExpanded }

	/// <summary>A sheet shown from the bottom over the current page, opened and closed by the navigation service.</summary>
	public class BottomSheet : ContentView
	{
		public bool ShowHandle { get; set; } = true;
		public double PeekHeight { get; set; }
		public new CornerRadius CornerRadius { get; set; }
		public bool IsDraggable { get; set; } = true;
		public bool IsOpen { get; internal set; }
		public IList<BottomSheetState> States { get; set; } = new List<BottomSheetState> { BottomSheetState.Large };
		public BottomSheetState CurrentState { get; set; } = BottomSheetState.Large;
		public event EventHandler Opening, Opened, Closing, Closed;
		internal void Open() { Opening?.Invoke(this, EventArgs.Empty); IsOpen = true; Opened?.Invoke(this, EventArgs.Empty); }
		internal void Close() { Closing?.Invoke(this, EventArgs.Empty); IsOpen = false; Closed?.Invoke(this, EventArgs.Empty); }
	}
}

namespace Plugin.Maui.BottomSheet.Navigation
{
	public interface IBottomSheetNavigationService
	{
		Task NavigateToAsync(BottomSheet sheet, object viewModel = null, object parameters = null, Action<BottomSheet> configure = null);
		Task GoBackAsync(object parameters = null);
	}

	/// <summary>The stack of open sheets: the last one opened is on top.</summary>
	public class BottomSheetNavigationService : IBottomSheetNavigationService
	{
		readonly List<BottomSheet> stack = new();
		public IReadOnlyList<BottomSheet> Stack => stack;
		public Task NavigateToAsync(BottomSheet sheet, object viewModel = null, object parameters = null, Action<BottomSheet> configure = null)
		{
			if (viewModel != null) sheet.BindingContext = viewModel;
			sheet.Parent ??= Application.Current;
			configure?.Invoke(sheet);
			stack.Add(sheet);
			sheet.Open();
			return Task.CompletedTask;
		}
		public Task GoBackAsync(object parameters = null)
		{
			if (stack.Count == 0) return Task.CompletedTask;
			var sheet = stack[^1];
			stack.RemoveAt(stack.Count - 1);
			sheet.Close();
			return Task.CompletedTask;
		}
	}
}

namespace Plugin.Maui.ZoomView
{
	/// <summary>A view whose content the user can pinch and pan; Reset returns it to its first scale.</summary>
	public class ZoomView : ContentView
	{
		public void Reset() { if (Content != null) { Content.Scale = 1; Content.TranslationX = 0; Content.TranslationY = 0; } }
	}
}
