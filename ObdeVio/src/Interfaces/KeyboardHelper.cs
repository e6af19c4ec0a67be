namespace ObdeVio.Interfaces;

/// <summary>Closes the soft keyboard: HideKeyboard for the field that has the focus on the shown page, UnfocusAllEntries for every text field under a page or view.</summary>
public static class KeyboardHelper
{
    public static void HideKeyboard()
    {
        var page = Shell.Current?.CurrentPage ?? Application.Current?.Windows.FirstOrDefault()?.Page;
        if (page == null) return;
        foreach (var input in page.GetVisualTreeDescendants().OfType<InputView>().Where(i => i.IsFocused))
            _ = input.HideSoftInputAsync(CancellationToken.None);
    }

    /// <summary>Unfocuses every text field under root except keep; then focuses next, when given.</summary>
    public static void UnfocusAllEntries(VisualElement keep, Element root, VisualElement next = null)
    {
        foreach (var input in ((IVisualTreeElement)root).GetVisualTreeDescendants().OfType<VisualElement>().Where(v => v is InputView or SearchBar && v != keep))
            input.Unfocus();
        next?.Focus();
    }
}
