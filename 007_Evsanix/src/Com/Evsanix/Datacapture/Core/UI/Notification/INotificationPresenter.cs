using Java.Interop;
using System;
namespace Com.Evsanix.Datacapture.Core.UI.Notification
{

    // Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.notification']/interface[@name='NotificationPresenter']"
    [global::Android.Runtime.Register("com/evsanix/datacapture/core/ui/notification/NotificationPresenter", "", "Com.Evsanix.Datacapture.Core.UI.Notification.INotificationPresenterInvoker")]
    public partial interface INotificationPresenter : global::Android.Runtime.IJavaObject, IDisposable, IJavaPeerable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.notification']/interface[@name='NotificationPresenter']/method[@name='hideNotification' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.ui.notification.NotificationConfiguration']]"
        [global::Android.Runtime.Register("hideNotification", "(Lcom/evsanix/datacapture/core/ui/notification/NotificationConfiguration;)V", "GetHideNotification_Lcom_evsanix_datacapture_core_ui_notification_NotificationConfiguration_Handler:Com.Evsanix.Datacapture.Core.UI.Notification.INotificationPresenterInvoker, SellaTra")]
        void HideNotification(global::Com.Evsanix.Datacapture.Core.UI.Notification.NotificationConfiguration notification);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.ui.notification']/interface[@name='NotificationPresenter']/method[@name='showNotification' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.ui.notification.NotificationConfiguration']]"
        [global::Android.Runtime.Register("showNotification", "(Lcom/evsanix/datacapture/core/ui/notification/NotificationConfiguration;)V", "GetShowNotification_Lcom_evsanix_datacapture_core_ui_notification_NotificationConfiguration_Handler:Com.Evsanix.Datacapture.Core.UI.Notification.INotificationPresenterInvoker, SellaTra")]
        void ShowNotification(global::Com.Evsanix.Datacapture.Core.UI.Notification.NotificationConfiguration notification);

    }
}
