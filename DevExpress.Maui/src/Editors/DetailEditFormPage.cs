/*
 * A page for creating or editing one item through a data form, with a save button, a back button
 * and a delete button on its toolbar. The constructor sets the localized texts and the colors and
 * icons for the current light or dark theme, and hides the delete button for new items. Saving
 * commits the editors, then asks the view model to save, and puts the old editor values back if
 * that fails. Going back from an unsaved new item first asks whether to discard it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using DevExpress.Maui.Core;
using DevExpress.Maui.DataForm;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.ApplicationModel;

namespace DevExpress.Maui.Editors {
    public partial class DetailEditFormPage : ContentPage, IDetailEditFormPage, IDetailFormPage
    {
        public bool IsNewItem { get; }
        /// <summary>
        /// Casts the BindingContext, so the page expects a DetailEditFormViewModel to be bound
        /// before the handlers run.
        /// </summary>
        public DetailEditFormViewModel ViewModel => (DetailEditFormViewModel)BindingContext;
        public DXButton SaveButton => saveButton;
        public DXButton DeleteToolbarButton => deleteToolbarButton;
        public DXButton BackToolbarButton => backToolbarButton;
        public Label TitleLabel => titleLabel;
        /// <summary>
        /// Becomes true only after SaveAsync succeeds, so the back button then closes without
        /// asking.
        /// </summary>
        bool saved = false;
        public DetailEditFormPage(bool isNewItem)
        {
            InitializeComponent();
            IsNewItem = isNewItem;
            String title = isNewItem ? EditorLocalizer.GetString(EditorStringId.DetailNewFormPage_Title) : EditorLocalizer.GetString(EditorStringId.DetailEditFormPage_Title);
            TitleLabel.Text = title;
            SaveButton.Content = EditorLocalizer.GetString(EditorStringId.DetailEditFormPage_Save);
            // The theme is read only here, so every color and icon below is fixed when the page is
            // built.
            bool isDarkTheme = Application.Current.RequestedTheme == AppTheme.Dark;
            Color titleColor = isDarkTheme ? Color.FromArgb("E6E1E5") : Color.FromArgb("1C1B1F");
            Color pressedButtonColor = isDarkTheme ? Color.FromArgb("1FCAC4D0") : Color.FromArgb("1F49454F");
            Color disabledButtonColor = isDarkTheme ? Color.FromArgb("C9C5CA") : Color.FromArgb("484649");
            Color backgroundColor = isDarkTheme ? Color.FromArgb("1C1B1F") : Color.FromArgb("F4F1F5");
            titleLabel.TextColor = titleColor;
            dataFormView.EditorLabelColor = titleColor;
            backToolbarButton.Icon = new FileImageSource { File = isDarkTheme ? "dxe_arrow_back_dark.png" : "dxe_arrow_back.png" };
            backToolbarButton.IconColor = titleColor;
            backToolbarButton.PressedIconColor = titleColor;
            backToolbarButton.PressedBackgroundColor = pressedButtonColor;
            deleteToolbarButton.Icon = new FileImageSource { File = isDarkTheme ? "dxe_delete_dark.png" : "dxe_delete.png" };
            deleteToolbarButton.IconColor = titleColor;
            deleteToolbarButton.PressedIconColor = titleColor;
            deleteToolbarButton.DisabledIconColor = disabledButtonColor;
            deleteToolbarButton.PressedBackgroundColor = pressedButtonColor;
            BackgroundColor = backgroundColor;
            // A new item has nothing to delete yet, so the delete button is hidden and also
            // disabled.
            if(isNewItem)
            {
                deleteToolbarButton.IsVisible = false;
                deleteToolbarButton.IsEnabled = false;
            }
        }
        async void OnSaveButtonClicked(Object sender, EventArgs e) {
            // Takes each item's value before Commit, so a failed save can undo what Commit wrote.
            var oldValues = new Dictionary<DataFormItem, Object>();
            foreach(var item in dataFormView.Items) {
                oldValues[item] = item.GetValue();
            }
            dataFormView.Commit();
            // After a failure, saved keeps its old value.
            if(await ViewModel.SaveAsync()) {
                saved = true;
            } else {
               // Each item gets back the value it had before Commit.
               foreach(var item in dataFormView.Items) {
                   item.SetValue(oldValues[item]);
               }
            }
        }
        async void OnBackToolbarButtonClicked(Object sender, EventArgs e) {
            bool cancelled = false;
            if(IsNewItem && !saved) {
                // DisplayAlert returns true for its accept button, and here that button is
                // "Cancel", so true means the user stays on the page.
                cancelled = await DisplayAlert("Discard changes?", "You will lose changes you made on this page.", "Cancel", "Discard");
            }
            if(!cancelled) {
                ViewModel.Close();
            }
        }
        /// <summary>
        /// Lets the caller replace the title that the constructor chose.
        /// </summary>
        void IDetailFormPage.SetTitleLabelText(string text) {
            titleLabel.Text = text;
        }
        /// <summary>
        /// Lets the caller replace the localized Save text.
        /// </summary>
        void IDetailEditFormPage.SetSaveButtonText(string text) {
            saveButton.Content = text;
        }
    }
    class InverseBoolConverter : IValueConverter {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            // Returns the opposite bool.
            return !(bool)value;
        }
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            return value;
        }
    }
}
