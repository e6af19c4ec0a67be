/*
 * Its static constructor runs once, when the type is first initialized, and installs the editors'
 * container and detail-form services into DynamicServices.
 */
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors.Internal {
    static class DynamicServiceRegistrar {
        static DynamicServiceRegistrar() {
            DynamicServices.ContainerService = new DXDisplayContainerService();
            DynamicServices.CrudDetailFormService = new CrudDetailFormService();
        }
    }
}
