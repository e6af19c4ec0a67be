// Stand-in for the suite's collection view (DevExpress.Maui.CollectionView: DXCollectionView, SwipeContainer):
// a scrollable MAUI stack laid out from ItemsSource through ItemTemplate (BindableLayout), with a header, a footer,
// selection (each item view carries a TapGestureRecognizer whose Command selects it), ScrollTo and Scrolled.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.CollectionView;

public enum LayoutOrientation { Vertical, Horizontal }
public enum SwipeItemInvokeMode { DelayUntilTouchEnd, Immediate }

public class DXCollectionViewScrolledEventArgs : EventArgs
{
    public DXCollectionViewScrolledEventArgs(int first, int last, double offset, double delta) { FirstVisibleItemIndex = first; LastVisibleItemIndex = last; Offset = offset; Delta = delta; }
    public int FirstVisibleItemIndex { get; }
    public int LastVisibleItemIndex { get; }
    /// <summary>How far the list is scrolled.</summary>
    public double Offset { get; }
    /// <summary>How far it moved since the last Scrolled (positive: towards the end).</summary>
    public double Delta { get; }
}

public class CollectionViewSelectionChangedEventArgs : EventArgs
{
    public CollectionViewSelectionChangedEventArgs(IList<object> added, IList<object> removed) { AddedItems = added; RemovedItems = removed; }
    public IList<object> AddedItems { get; }
    public IList<object> RemovedItems { get; }
}

/// <summary>The look of the list's items (kept as set).</summary>
public class CollectionViewItemAppearance
{
    public Thickness ContentPadding { get; set; }
    public Color BackgroundColor { get; set; }
    public Color TextColor { get; set; }
    public double FontSize { get; set; }
}

public class DXCollectionView : ContentView
{
    /// <summary>
    /// ItemSeparatorThickness, ItemAppearance and SelectedItemAppearance are only stored in this
    /// stub: no separator is drawn and item views are not styled from them. The suite's control
    /// applies them to its items.
    /// </summary>
    public double ItemSeparatorThickness { get; set; }
    public CollectionViewItemAppearance ItemAppearance { get; } = new();
    public CollectionViewItemAppearance SelectedItemAppearance { get; } = new();
    static readonly BPRegistrar<DXCollectionView> reg = new();
    /// <summary>
    /// Every item gets its view at once through BindableLayout, with no virtualization. The suite's
    /// control creates views only for the items near the visible area.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty = reg.Create<IEnumerable>("ItemsSource", null, (x, _, n) => BindableLayout.SetItemsSource(x.itemsLayout, n));
    public static readonly BindableProperty ItemTemplateProperty = reg.Create<DataTemplate>("ItemTemplate", null, (x, _, n) => BindableLayout.SetItemTemplate(x.itemsLayout, n));
    public static readonly BindableProperty OrientationProperty = reg.Create("Orientation", LayoutOrientation.Vertical, (x, _, _) => x.UpdateLayout());
    public static readonly BindableProperty ItemSpacingProperty = reg.Create("ItemSpacing", 0d, (x, _, n) => x.itemsLayout.Spacing = n);
    /// <summary>
    /// ItemSpanCount is only stored in this stub, and items are stacked in a single column or row.
    /// The suite's control lays them out in that many columns, or rows when horizontal.
    /// </summary>
    public static readonly BindableProperty ItemSpanCountProperty = reg.Create("ItemSpanCount", 1);
    public static readonly BindableProperty IsScrollBarVisibleProperty = reg.Create("IsScrollBarVisible", true, (x, _, n) => x.scrollView.VerticalScrollBarVisibility = x.scrollView.HorizontalScrollBarVisibility = n ? ScrollBarVisibility.Default : ScrollBarVisibility.Never);
    public static readonly BindableProperty AllowCascadeUpdateProperty = reg.Create("AllowCascadeUpdate", true);
    public static readonly BindableProperty SelectionModeProperty = reg.Create("SelectionMode", SelectionMode.None, (x, _, n) => { if (n == SelectionMode.None) x.SelectedItems.Clear(); });
    public static readonly BindableProperty SelectedItemProperty = reg.Create<object>("SelectedItem", null, (x, _, n) => x.OnSelectedItemChanged(n), defaultBindingMode: BindingMode.TwoWay);
    public static readonly BindableProperty HeaderProperty = reg.Create<object>("Header", null, (x, _, _) => x.UpdateLayout());
    public static readonly BindableProperty FooterProperty = reg.Create<object>("Footer", null, (x, _, _) => x.UpdateLayout());

    readonly ScrollView scrollView = new();
    readonly StackLayout itemsLayout = new();
    readonly StackLayout root = new();
    readonly ObservableCollection<object> selectedItems = new();
    bool syncing;

    public DXCollectionView()
    {
        itemsLayout.ChildAdded += (_, e) => {
            if (e.Element is View v) v.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => SelectByTap(v.BindingContext)) });
        };
        selectedItems.CollectionChanged += (_, e) => {
            if (!syncing) { syncing = true; SelectedItem = selectedItems.LastOrDefault(); syncing = false; }
            SelectionChanged?.Invoke(this, new CollectionViewSelectionChangedEventArgs(
                (IList<object>)e.NewItems?.Cast<object>().ToList() ?? Array.Empty<object>(), (IList<object>)e.OldItems?.Cast<object>().ToList() ?? Array.Empty<object>()));
        };
        scrollView.Scrolled += (_, e) => OnScrolled(e);
        scrollView.Content = root;
        base.Content = scrollView;
        UpdateLayout();
    }

    public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    public LayoutOrientation Orientation { get => (LayoutOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
    public double ItemSpacing { get => (double)GetValue(ItemSpacingProperty); set => SetValue(ItemSpacingProperty, value); }
    public int ItemSpanCount { get => (int)GetValue(ItemSpanCountProperty); set => SetValue(ItemSpanCountProperty, value); }
    public bool IsScrollBarVisible { get => (bool)GetValue(IsScrollBarVisibleProperty); set => SetValue(IsScrollBarVisibleProperty, value); }
    public bool AllowCascadeUpdate { get => (bool)GetValue(AllowCascadeUpdateProperty); set => SetValue(AllowCascadeUpdateProperty, value); }
    public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
    public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
    public IList<object> SelectedItems => selectedItems;
    public object Header { get => GetValue(HeaderProperty); set => SetValue(HeaderProperty, value); }
    public object Footer { get => GetValue(FooterProperty); set => SetValue(FooterProperty, value); }
    /// <summary>The item views, one for each item of ItemsSource.</summary>
    public IReadOnlyList<IView> ItemViews => itemsLayout.Children.ToList();

    public event EventHandler<CollectionViewSelectionChangedEventArgs> SelectionChanged;
    public event EventHandler<DXCollectionViewScrolledEventArgs> Scrolled;

    public void ScrollTo(int itemIndex, DXScrollToPosition position = DXScrollToPosition.MakeVisible)
    {
        if (itemIndex < 0 || itemIndex >= itemsLayout.Children.Count) return;
        var pos = position switch { DXScrollToPosition.Start => ScrollToPosition.Start, DXScrollToPosition.Middle => ScrollToPosition.Center, DXScrollToPosition.End => ScrollToPosition.End, _ => ScrollToPosition.MakeVisible };
        _ = scrollView.ScrollToAsync((Element)itemsLayout.Children[itemIndex], pos, false);
    }

    void SelectByTap(object item)
    {
        if (SelectionMode == SelectionMode.None) return;
        if (SelectionMode == SelectionMode.Multiple && selectedItems.Contains(item)) { selectedItems.Remove(item); return; }
        SelectedItem = item;
    }

    void OnSelectedItemChanged(object item)
    {
        if (syncing) return;
        syncing = true;
        if (SelectionMode != SelectionMode.Multiple) selectedItems.Clear();
        if (item != null && SelectionMode != SelectionMode.None && !selectedItems.Contains(item)) selectedItems.Add(item);
        syncing = false;
    }

    double lastOffset;
    void OnScrolled(ScrolledEventArgs e)
    {
        bool vertical = Orientation == LayoutOrientation.Vertical;
        double offset = vertical ? e.ScrollY : e.ScrollX, extent = vertical ? scrollView.Height : scrollView.Width;
        var views = itemsLayout.Children.OfType<VisualElement>().ToList();
        int first = views.FindIndex(v => (vertical ? v.Y + v.Height : v.X + v.Width) >= offset);
        int last = extent > 0 ? views.FindLastIndex(v => (vertical ? v.Y : v.X) <= offset + extent) : views.Count - 1;
        double delta = offset - lastOffset;
        lastOffset = offset;
        Scrolled?.Invoke(this, new DXCollectionViewScrolledEventArgs(first, last, offset, delta));
    }

    void UpdateLayout()
    {
        var orientation = Orientation == LayoutOrientation.Vertical ? StackOrientation.Vertical : StackOrientation.Horizontal;
        itemsLayout.Orientation = root.Orientation = orientation;
        scrollView.Orientation = orientation == StackOrientation.Vertical ? ScrollOrientation.Vertical : ScrollOrientation.Horizontal;
        root.Children.Clear();
        if (AsView(Header) is View header) root.Children.Add(header);
        root.Children.Add(itemsLayout);
        if (AsView(Footer) is View footer) root.Children.Add(footer);
    }
    static View AsView(object o) => o is View v ? v : o == null ? null : new Label { Text = o.ToString() };
}

public class SwipeItemTapEventArgs : EventArgs
{
    public SwipeItemTapEventArgs(object item) { Item = item; }
    /// <summary>The data item (binding context) of the swiped row.</summary>
    public object Item { get; }
}

/// <summary>An action shown when the row is swiped; <see cref="Invoke"/> runs it as a swipe would.</summary>
public class SwipeContainerSwipeItem : Element
{
    static readonly BPRegistrar<SwipeContainerSwipeItem> reg = new();
    public static readonly BindableProperty TextProperty = reg.Create<string>("Text", null);
    public static readonly BindableProperty BackgroundColorProperty = reg.Create<Color>("BackgroundColor", null);
    public static readonly BindableProperty HorizontalSwipeLengthProperty = reg.Create("HorizontalSwipeLength", 0d);
    public static readonly BindableProperty HorizontalTextAlignmentProperty = reg.Create("HorizontalTextAlignment", TextAlignment.Center);
    public static readonly BindableProperty VerticalTextAlignmentProperty = reg.Create("VerticalTextAlignment", TextAlignment.Center);
    public static readonly BindableProperty InvokeModeProperty = reg.Create("InvokeMode", SwipeItemInvokeMode.Immediate);
    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public Color BackgroundColor { get => (Color)GetValue(BackgroundColorProperty); set => SetValue(BackgroundColorProperty, value); }
    public double HorizontalSwipeLength { get => (double)GetValue(HorizontalSwipeLengthProperty); set => SetValue(HorizontalSwipeLengthProperty, value); }
    public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }
    public TextAlignment VerticalTextAlignment { get => (TextAlignment)GetValue(VerticalTextAlignmentProperty); set => SetValue(VerticalTextAlignmentProperty, value); }
    public SwipeItemInvokeMode InvokeMode { get => (SwipeItemInvokeMode)GetValue(InvokeModeProperty); set => SetValue(InvokeModeProperty, value); }
    public event EventHandler<SwipeItemTapEventArgs> Invoked;
    public void Invoke() => Invoked?.Invoke(this, new SwipeItemTapEventArgs((Parent as BindableObject)?.BindingContext));
}

public class SwipeContainer : ContentView
{
    public SwipeContainer()
    {
        foreach (var items in new[] { LeftSwipeItems, RightSwipeItems })
            items.CollectionChanged += (_, e) => { foreach (SwipeContainerSwipeItem i in e.NewItems ?? Array.Empty<object>()) i.Parent = this; };
    }
    public ObservableCollection<SwipeContainerSwipeItem> LeftSwipeItems { get; } = new();
    public ObservableCollection<SwipeContainerSwipeItem> RightSwipeItems { get; } = new();
}
