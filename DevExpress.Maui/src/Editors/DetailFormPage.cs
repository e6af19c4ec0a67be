using DevExpress.Maui.Core;
using DevExpress.Maui.DataForm;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors {
    // The read-only detail form of an item (the BindingContext's Item): its title and a read-only data form.
    public class DetailFormPage : ContentPage, IDetailFormPage {
        readonly Label titleLabel = new Label { FontSize = 17, FontAttributes = FontAttributes.Bold, Margin = new Thickness(16, 0) };
        public DetailFormPage() {
            var dataFormView = new DataFormView { IsReadOnly = true };
            dataFormView.SetBinding(DataFormView.DataObjectProperty, new Binding("Item"));
            Content = new VerticalStackLayout { Children = { titleLabel, dataFormView } };
        }
        void IDetailFormPage.SetTitleLabelText(string text) {
            titleLabel.Text = text;
        }
    }
}
