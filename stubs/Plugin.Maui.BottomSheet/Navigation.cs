// Stands in for Plugin.Maui.BottomSheet's navigation service: the stack of open sheets
// (bottom first in NavigationStack; the host renders the top one).
using Plugin.Maui.BottomSheet.Navigation.Internals;

namespace Plugin.Maui.BottomSheet.Navigation
{
	public interface IBottomSheetNavigationParameters : IDictionary<string, object> { }

	public class BottomSheetNavigationParameters : Dictionary<string, object>, IBottomSheetNavigationParameters { }

	public interface IBottomSheetNavigationService
	{
		IReadOnlyList<IBottomSheet> NavigationStack { get; }
		Task NavigateToAsync(IBottomSheet sheet, object viewModel = null, IBottomSheetNavigationParameters parameters = null, Action<IBottomSheet> onActivated = null);
		Task GoBackAsync(IBottomSheetNavigationParameters parameters = null);
		Task ClearBottomSheetStack();
	}

	public class BottomSheetNavigationService : IBottomSheetNavigationService
	{
		/// <summary>The last service made (the app keeps one): the host reads its stack.</summary>
		public static BottomSheetNavigationService Current { get; private set; }

		readonly BottomSheetStack stack = new();
		public IReadOnlyList<IBottomSheet> NavigationStack => stack.Sheets;

		public BottomSheetNavigationService() => Current = this;

		/// <summary>
		/// The parameters argument is ignored here and in GoBackAsync, unlike the library's
		/// service, which hands navigation parameters on to the view models it navigates to and
		/// from.
		/// </summary>
		public Task NavigateToAsync(IBottomSheet sheet, object viewModel = null, IBottomSheetNavigationParameters parameters = null, Action<IBottomSheet> onActivated = null)
		{
			var view = (BottomSheet)sheet;
			if (viewModel != null) view.BindingContext = viewModel;
			view.Parent ??= Application.Current;
			onActivated?.Invoke(sheet);
			stack.Push(view);
			view.Owner = this;
			view.SetOpen();
			return Task.CompletedTask;
		}

		public Task GoBackAsync(IBottomSheetNavigationParameters parameters = null)
		{
			if (stack.Sheets.Count > 0) Remove(stack.Sheets[^1]);
			return Task.CompletedTask;
		}

		public Task ClearBottomSheetStack()
		{
			while (stack.Sheets.Count > 0) Remove(stack.Sheets[^1]);
			return Task.CompletedTask;
		}

		internal void Remove(BottomSheet sheet)
		{
			if (!stack.Remove(sheet)) return;
			sheet.Owner = null;
			sheet.SetClosed();
		}
	}
}

namespace Plugin.Maui.BottomSheet.Navigation.Internals
{
	/// <summary>The open sheets, bottom first.</summary>
	public class BottomSheetStack
	{
		readonly List<BottomSheet> sheets = new();
		public IReadOnlyList<BottomSheet> Sheets => sheets;
		internal void Push(BottomSheet sheet) { sheets.Remove(sheet); sheets.Add(sheet); }
		internal bool Remove(BottomSheet sheet) => sheets.Remove(sheet);
	}
}

namespace Plugin.Maui.BottomSheet.Extensions
{
	public static class MauiAppBuilderExtensions
	{
		/// <summary>Registers the sheet navigation service for injection.</summary>
		public static MauiAppBuilder UseBottomSheet(this MauiAppBuilder builder)
		{
			builder.Services.AddSingleton<Navigation.IBottomSheetNavigationService, Navigation.BottomSheetNavigationService>();
			return builder;
		}
	}
}
