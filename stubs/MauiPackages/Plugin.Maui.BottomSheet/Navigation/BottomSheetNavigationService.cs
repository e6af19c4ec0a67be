// Stands in for Plugin.Maui.BottomSheet (its navigation service): a stack of open sheets. Opening
// puts a sheet on top, going back closes the top one. One screen, one stack: every instance shares
// it, and the host renders NavigationStack's last sheet.
using Microsoft.Maui.Controls;

namespace Plugin.Maui.BottomSheet.Navigation;

public interface IBottomSheetNavigationService
{
    IReadOnlyList<IBottomSheet> NavigationStack { get; }
    Task NavigateToAsync(IBottomSheet bottomSheet, object viewModel = null, IDictionary<string, object> parameters = null, Action<IBottomSheet> onActivated = null);
    Task GoBackAsync(IDictionary<string, object> parameters = null);
}

public sealed class BottomSheetNavigationService : IBottomSheetNavigationService
{
    static readonly List<IBottomSheet> stack = new();

    public static BottomSheetNavigationService Default { get; } = new();

    public IReadOnlyList<IBottomSheet> NavigationStack => stack;

    // Opens the sheet over the current page; viewModel, when given, becomes its binding context.
    public Task NavigateToAsync(IBottomSheet bottomSheet, object viewModel = null, IDictionary<string, object> parameters = null, Action<IBottomSheet> onActivated = null)
    {
        if (stack.Contains(bottomSheet))
            return Task.CompletedTask;
        if (bottomSheet is BottomSheet sheet)
        {
            if (viewModel is not null)
                sheet.BindingContext = viewModel;
            sheet.PageParent = CurrentPage();
        }
        stack.Add(bottomSheet);
        bottomSheet.IsOpen = true;
        onActivated?.Invoke(bottomSheet);
        return Task.CompletedTask;
    }

    // Closes the top sheet.
    public Task GoBackAsync(IDictionary<string, object> parameters = null)
    {
        if (stack.Count > 0)
            stack[^1].IsOpen = false;
        return Task.CompletedTask;
    }

    internal static void Remove(IBottomSheet bottomSheet) => stack.Remove(bottomSheet);

    static Page CurrentPage()
    {
        var page = Application.Current?.Windows.FirstOrDefault()?.Page;
        if (page is Shell shell)
            page = shell.CurrentPage ?? page;
        return page?.Navigation.ModalStack.LastOrDefault() ?? page;
    }
}
