/*
 * Builds the notifications page, whose item template lays out each notification's read-state icon,
 * title, message and received date inside a pressable rounded card that also carries a context
 * menu. Tapping a card sends the bound item to OnNotificationSelected, which looks up the group
 * whose Date matches the item's DateRecieved in the view model's grouped list. Each entry in that
 * group that equals the item is marked as read, with haptic feedback first if it is available.
 */
namespace ObdeVio.Views;
using CommunityToolkit.Maui.Behaviors;
using ObdeVio.Models;
using Microsoft.Maui.Controls.Shapes;

public partial class NotificationsPage : ContentPage
{
    public NotificationsPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Every guard returns silently, so a tap with no binding context, no parameter or an
    /// unexpected list shape does nothing.
    /// </summary>
    private async void OnNotificationSelected(object? sender, TappedEventArgs e)
    {
        //All Safety Checks that should Always be there
        if (sender is not Element el || BindingContext is null) return;
        if (e.Parameter is null) return;

        // The parameter comes from the CommandParameter binding to "." in the template, so it is
        // the tapped item itself; any other type throws here.
        var item = (NotificationItem)e.Parameter;

        //Get the List from the BindingContext
        if (BindingContext is not NotificationsListViewModel vm) return;
        if (vm.NotificationsGroupsExpander is not IList<NotificationGroup> li) return;

        // Only groups whose Date equals the item's DateRecieved are searched; if no group matches,
        // nothing is marked.
        foreach (var group in li)
        {
            //Compare if Date is the same
            if (group.Date == item.DateRecieved)
            {
                // This return ends the whole handler, so later groups with the same date are not
                // searched.
                if (group is not IList<NotificationItem> items) return;

                // The loop continues after a match, so each entry equal to the item gets haptics
                // and is marked, not just the first.
                foreach (var notification in items)
                {
                    if (notification == item)
                    {
                        //Give haptic feedback
                        if (MediaUtils.HapticFeedback != null)
                            MediaUtils.PlayHaptics(MediaUtils.HapticFeedback);

                        notification.Unread = false;
                    }
                }
            }
        }
    }

#pragma warning disable CS0618 // Type or member is obsolete
    private DataTemplate CreateNotificationItemTemplate()
    {
        // The factory runs for each rendered item, so every card gets its own elements, behaviors
        // and handlers.
        return new DataTemplate(() =>
        {
            var border = new Border
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8) }
            };
            // With menu-on-click set to false, a plain tap is left to the tap recognizer added
            // below.
            border.SetValue(The49.Maui.ContextMenu.ContextMenu.ShowMenuOnClickProperty, false);
            // A press shrinks the card to 98% in 100 ms with CubicIn easing, and it returns to
            // full size in 70 ms with CubicOut.
            border.Behaviors.Add(new TouchBehavior
            {
                PressedScale = 0.98,
                DefaultScale = 1,
                DefaultAnimationDuration = 70,
                PressedAnimationDuration = 100,
                PressedAnimationEasing = Easing.CubicIn,
                DefaultAnimationEasing = Easing.CubicOut
            });

            var tap = new TapGestureRecognizer();
            tap.Tapped += OnNotificationSelected;
            tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            border.GestureRecognizers.Add(tap);

            border.SetValue(The49.Maui.ContextMenu.ContextMenu.MenuProperty, CreateNotificationMenuTemplate());

            var grid = new Grid
            {
                Padding = new Thickness(5, 10, 5, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition(GridLength.Auto),
                    new ColumnDefinition(GridLength.Star)
                }
            };
            // The card background follows the item's BackgroundUnread value, so read and unread
            // items can be coloured differently.
            grid.SetBinding(VisualElement.BackgroundColorProperty, "BackgroundUnread");

            var iconStack = new StackLayout
            {
                VerticalOptions = LayoutOptions.StartAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            Grid.SetColumn(iconStack, 0);
            Grid.SetRow(iconStack, 0);

            // A scale of 0.4 draws the 40×40 icon at about 16×16, while layout still reserves
            // 40×40.
            var unreadIcon = new Image
            {
                WidthRequest = 40,
                HeightRequest = 40,
                Scale = 0.4,
                BackgroundColor = Colors.Transparent
            };
            unreadIcon.SetBinding(Image.SourceProperty, "Unread");
            // Only this icon shows the raw IsUnread flag; its twin below shows the value after the
            // "esNOT" converter.
            unreadIcon.SetBinding(VisualElement.IsVisibleProperty, "IsUnread");
            unreadIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = Color.FromArgb("#0066B7") });
            iconStack.Children.Add(unreadIcon);

            object? unreadConverter = null;
            // The converter is looked up in the page resources first, then in the application
            // resources. If neither holds it, it stays null.
            if (!Resources.TryGetValue("esNOT", out unreadConverter))
                Application.Current?.Resources.TryGetValue("esNOT", out unreadConverter);

            var readIcon = new Image
            {
                WidthRequest = 40,
                HeightRequest = 40,
                Scale = 0.4,
                BackgroundColor = Colors.Transparent
            };
            readIcon.SetBinding(Image.SourceProperty, "Unread");
            // With a null converter the binding passes IsUnread through unchanged, so both icons
            // would show or hide together.
            readIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsUnread", converter: unreadConverter as IValueConverter));
            readIcon.Behaviors.Add(new IconTintColorBehavior { TintColor = Colors.Silver });
            iconStack.Children.Add(readIcon);

            grid.Children.Add(iconStack);

            var titleLabel = new Label
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                TextColor = Colors.Black,
                FontSize = 21,
                FontAttributes = FontAttributes.Bold,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                LineBreakMode = LineBreakMode.WordWrap
            };
            titleLabel.SetBinding(Label.TextProperty, "PushTitle");
            Grid.SetRow(titleLabel, 0);
            Grid.SetColumn(titleLabel, 1);
            grid.Children.Add(titleLabel);

            var messageLabel = new Label
            {
                TextColor = Colors.Black,
                FontSize = 17,
                Margin = new Thickness(0, 0, 0, 10),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Start,
                Padding = new Thickness(0, 0, 10, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                LineBreakMode = LineBreakMode.WordWrap
            };
            messageLabel.SetBinding(Label.TextProperty, "Message");
            Grid.SetRow(messageLabel, 1);
            Grid.SetColumn(messageLabel, 1);
            grid.Children.Add(messageLabel);

            var dateLabel = new Label
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                TextColor = Color.FromArgb("#88000000"),
                FontSize = 13,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                Margin = new Thickness(0, 0, 20, 0),
                LineBreakMode = LineBreakMode.WordWrap
            };
            // This is the same value the tap handler compares with a group's Date to find the
            // item.
            dateLabel.SetBinding(Label.TextProperty, "DateRecieved");
            Grid.SetRow(dateLabel, 2);
            Grid.SetColumn(dateLabel, 1);
            grid.Children.Add(dateLabel);

            border.Content = grid;
            return border;
        });
    }

#pragma warning restore CS0618 // Type or member is obsolete
}
