// Stands in for the controls suite's Mvvm helpers that the shopping list pages call (ForEach over a sequence),
// and the collection view's ShowFooter and ReduceSizeToContent that the news and break-prices pages set.
using System;
using System.Collections.Generic;

namespace DevExpress.Maui.Mvvm
{

public static class EnumerableExtensions
{
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        foreach (var item in source) action(item);
    }
}
}

namespace DevExpress.Maui.CollectionView
{
    public static class DXCollectionViewContentExtensions
    {
        static readonly Microsoft.Maui.Controls.BindableProperty ShowFooterProperty =
            Microsoft.Maui.Controls.BindableProperty.CreateAttached("ShowFooter", typeof(bool), typeof(DXCollectionView), false);
        static readonly Microsoft.Maui.Controls.BindableProperty ReduceSizeToContentProperty =
            Microsoft.Maui.Controls.BindableProperty.CreateAttached("ReduceSizeToContent", typeof(bool), typeof(DXCollectionView), false,
                propertyChanged: (b, _, n) => ((DXCollectionView)b).VerticalOptions = (bool)n ? Microsoft.Maui.Controls.LayoutOptions.Start : Microsoft.Maui.Controls.LayoutOptions.Fill);

        extension(DXCollectionView view)
        {
            /// <summary>Whether the footer is shown.</summary>
            public bool ShowFooter { get => (bool)view.GetValue(ShowFooterProperty); set => view.SetValue(ShowFooterProperty, value); }
            /// <summary>The view takes the height of its items instead of filling its parent.</summary>
            public bool ReduceSizeToContent { get => (bool)view.GetValue(ReduceSizeToContentProperty); set => view.SetValue(ReduceSizeToContentProperty, value); }
        }
    }
}
