/*
 * Wraps the owner's filtering form in a ContentPage and pushes it modally on the owner's
 * navigation without awaiting. The page field makes a second Show do nothing until Close.
 */
using System.Linq;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal {
    // Shows its owner's filtering form as a page over the owner's page, and closes it.
    class FilteringUIContentContainerController : IFilteringUIContentContainerController {
        readonly IFilteringUIFormOwner owner;
        ContentPage page;
        public FilteringUIContentContainerController(IFilteringUIFormOwner owner) { this.owner = owner; }
        public void Show() {
            if(page != null)
                return;
            page = new ContentPage { Content = owner.CreateFilteringUIForm() };
            _ = owner.Navigation.PushModalAsync(page);
        }
        public void Close() {
            // Pops only if this page is still the top modal; the field is cleared regardless.
            if(page != null && owner.Navigation.ModalStack.LastOrDefault() == page)
                _ = owner.Navigation.PopModalAsync();
            page = null;
        }
    }
}
