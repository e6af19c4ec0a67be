// Stands in for the Mopups package (PopupNavigationEventArgs): the popup that was pushed or popped.
using Mopups.Pages;

namespace Mopups.Events;

public class PopupNavigationEventArgs : EventArgs
{
    public PopupNavigationEventArgs(PopupPage page) => Page = page;

    public PopupPage Page { get; }
}
