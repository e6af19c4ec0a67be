/*
 * Creates a new FilteringUIContentContainerController for each filtering form owner it is given.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
    class DXDisplayContainerService : IDXDisplayContainerService {
        public IFilteringUIContentContainerController CreateController(IFilteringUIFormOwner owner) {
            return new FilteringUIContentContainerController(owner);
        }
    }
}
