/*
 * Chooses the detail page: ReadOnly gets a DetailFormPage; any other type gets an edit page,
 * flagged as new only for AddNew.
 */
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
namespace DevExpress.Maui.Editors.Internal {
    class CrudDetailFormService : ICrudDetailFormService {
        public IDetailFormPage CreateDetailFormContent(DetailFormType detailFormType) {
            if (detailFormType == DetailFormType.ReadOnly) {
                return new DetailFormPage();
            }
            return new DetailEditFormPage(detailFormType == DetailFormType.AddNew);
        }
    }
}
