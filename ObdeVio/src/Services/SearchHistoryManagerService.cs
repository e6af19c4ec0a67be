/*
 * Keeps recent searches as one JSON array of strings in Preferences "search_history". Every change
 * reads the whole list, edits it and writes it back.
 */
using System.Collections.ObjectModel;

namespace ObdeVio.Services;

/// <summary>The customer's recent searches, newest first, kept in Preferences.</summary>
public static class SearchHistoryManagerService
{
    const string Key = "search_history";

    public static ObservableCollection<string> GetSearchHistory() =>
        JSonHandler.Instance.Deserialize<ObservableCollection<string>>(Preferences.Get(Key, "")) ?? new ObservableCollection<string>();

    public static void AddToHistory(string search)
    {
        if (string.IsNullOrWhiteSpace(search)) return;
        var history = GetSearchHistory();
        // Removing first moves a repeated search to the front instead of listing it twice: [b, a]
        // plus a gives [a, b].
        history.Remove(search);
        history.Insert(0, search);
        Save(history);
    }

    public static void RemoveFromHistory(string search)
    {
        var history = GetSearchHistory();
        // Written back only when something was actually removed.
        if (history.Remove(search)) Save(history);
    }

    static void Save(ObservableCollection<string> history) => Preferences.Set(Key, JSonHandler.Instance.Serialize(history));
}
