// Stands in for the controls suite's Mvvm helpers that the app calls (ForEach over a sequence).
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Mvvm;

public static class EnumerableExtensions
{
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source) action(item);
    }
}
