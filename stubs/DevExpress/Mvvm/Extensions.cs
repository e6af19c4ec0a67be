// Stands in for the controls suite's Mvvm helpers that the shopping list pages call (ForEach over a sequence),
// the collection view's ShowFooter and ReduceSizeToContent that the news and break-prices pages set, and the popup's
// CloseAsync/OpenMode and the button's AnimationDuration that the stores page uses.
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

namespace DevExpress.Maui.Controls
{
    /// <summary>What the user may touch while a popup is open.</summary>
    public enum PopupOpenMode { InteractWithNone, InteractWithContent }

    public static class DXPopupContentExtensions
    {
        static readonly Microsoft.Maui.Controls.BindableProperty OpenModeProperty =
            Microsoft.Maui.Controls.BindableProperty.CreateAttached("OpenMode", typeof(PopupOpenMode), typeof(DXPopup), PopupOpenMode.InteractWithNone);

        extension(DXPopup popup)
        {
            public PopupOpenMode OpenMode { get => (PopupOpenMode)popup.GetValue(OpenModeProperty); set => popup.SetValue(OpenModeProperty, value); }

            /// <summary>Closes the popup.</summary>
            public System.Threading.Tasks.Task CloseAsync()
            {
                popup.IsOpen = false;
                return System.Threading.Tasks.Task.CompletedTask;
            }
        }
    }
}

namespace DevExpress.Maui.Core
{
    public static class DXButtonContentExtensions
    {
        static readonly Microsoft.Maui.Controls.BindableProperty AnimationDurationProperty =
            Microsoft.Maui.Controls.BindableProperty.CreateAttached("AnimationDuration", typeof(TimeSpan), typeof(DXButton), TimeSpan.Zero);

        extension(DXButton button)
        {
            /// <summary>How long the pressed animation runs.</summary>
            public TimeSpan AnimationDuration { get => (TimeSpan)button.GetValue(AnimationDurationProperty); set => button.SetValue(AnimationDurationProperty, value); }
        }
    }
}
