// Stands in for PanCardView (CardsView): shows one item of ItemsSource at a time, through
// ItemTemplate, at SelectedIndex; with SlideShowDuration (ms) above zero it moves on to the next
// item (wrapping) at that pace.
using System.Collections;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace PanCardView;

public class CardsView : ContentView
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
        nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView),
        propertyChanged: (b, _, _) => ((CardsView)b).ShowSelected());
    public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
        nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView),
        propertyChanged: (b, _, _) => ((CardsView)b).ShowSelected());
    public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
        nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay,
        propertyChanged: (b, _, _) => ((CardsView)b).ShowSelected());
    public static readonly BindableProperty SlideShowDurationProperty = BindableProperty.Create(
        nameof(SlideShowDuration), typeof(int), typeof(CardsView), 0,
        propertyChanged: (b, _, _) => ((CardsView)b).RestartSlideShow());

    IDispatcherTimer timer;

    public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
    public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
    public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
    public int SlideShowDuration { get => (int)GetValue(SlideShowDurationProperty); set => SetValue(SlideShowDurationProperty, value); }

    int Count => ItemsSource?.Cast<object>().Count() ?? 0;

    void ShowSelected()
    {
        var item = ItemsSource?.Cast<object>().ElementAtOrDefault(SelectedIndex);
        if (item is null || ItemTemplate is null)
        {
            Content = null;
            return;
        }
        var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
        var view = (View)template.CreateContent();
        view.BindingContext = item;
        Content = view;
    }

    void RestartSlideShow()
    {
        timer?.Stop();
        timer = null;
        var dispatcher = Dispatcher ?? Application.Current?.Dispatcher;
        if (SlideShowDuration <= 0 || dispatcher is null)
            return;
        timer = dispatcher.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(SlideShowDuration);
        timer.Tick += (_, _) =>
        {
            if (Count > 0)
                SelectedIndex = (SelectedIndex + 1) % Count;
        };
        timer.Start();
    }
}
