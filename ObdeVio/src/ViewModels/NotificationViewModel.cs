using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.Models;

namespace ObdeVio.Views;

/// <summary>NotificationsPage's state: the push messages kept on the device.</summary>
public class NotificationViewModel : ViewModels.BaseViewModel
{
    public ObservableCollection<NotificationModel> Notifications => AppConstants.MessagesFromNotification;
}
