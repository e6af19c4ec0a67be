// Stands in for PanCardView's CardsView and CarouselView: shows the card of the selected item (made
// from ItemTemplate) and, while SlideShowDuration (ms) is above zero, moves on to the next card each
// time it runs out, from the last back to the first. Swipe animations are not played.
using System.Collections;
using System.Collections.Specialized;
using Microsoft.Maui.Dispatching;

namespace PanCardView;

public class CardsView : ContentView
{
	public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(
		nameof(ItemsSource), typeof(IEnumerable), typeof(CardsView), propertyChanged: OnItemsSourceChanged);
	public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(
		nameof(ItemTemplate), typeof(DataTemplate), typeof(CardsView), propertyChanged: (b, o, n) => ((CardsView)b).ShowSelected());
	public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(
		nameof(SelectedIndex), typeof(int), typeof(CardsView), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CardsView)b).ShowSelected());
	public static readonly BindableProperty SlideShowDurationProperty = BindableProperty.Create(
		nameof(SlideShowDuration), typeof(int), typeof(CardsView), 0, propertyChanged: (b, o, n) => ((CardsView)b).RestartSlideShow());

	IDispatcherTimer slideShow;

	public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
	public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
	public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
	public int SlideShowDuration { get => (int)GetValue(SlideShowDurationProperty); set => SetValue(SlideShowDurationProperty, value); }

	static void OnItemsSourceChanged(BindableObject bindable, object oldValue, object newValue)
	{
		var view = (CardsView)bindable;
		if (oldValue is INotifyCollectionChanged oldItems) oldItems.CollectionChanged -= view.OnItemsChanged;
		if (newValue is INotifyCollectionChanged newItems) newItems.CollectionChanged += view.OnItemsChanged;
		view.ShowSelected();
	}

	void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => ShowSelected();

	List<object> Items => ItemsSource?.Cast<object>().ToList() ?? new List<object>();

	void ShowSelected()
	{
		var items = Items;
		var index = SelectedIndex;
		if (index < 0 || index >= items.Count || ItemTemplate == null) { Content = null; return; }
		var item = items[index];
		var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
		var card = (View)template.CreateContent();
		card.BindingContext = item;
		Content = card;
	}

	void RestartSlideShow()
	{
		slideShow?.Stop();
		if (SlideShowDuration <= 0) return;
		if (slideShow == null)
		{
			// No main-thread dispatcher (a test without one): the cards stay where they are.
			if (Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread() is not { } dispatcher) return;
			slideShow = dispatcher.CreateTimer();
			slideShow.Tick += (s, e) =>
			{
				var count = Items.Count;
				if (count > 0) SelectedIndex = (SelectedIndex + 1) % count;
			};
		}
		slideShow.Interval = TimeSpan.FromMilliseconds(SlideShowDuration);
		slideShow.Start();
	}
}

/// <summary>Cards side by side, swiped one after the other.</summary>
public class CarouselView : CardsView { }
