/*
 * Handles the actions of the page that shows the user's shopping lists. Every server call goes
 * through Send, which posts the chosen token with one header and, on success, refills HeaderList
 * from the answer. Appearing fetches all lists, while creating, renaming and deleting each post a
 * header to UpdateListItem. Tapping a list stores its header in app resources and opens
 * ShoppingListDetailsPage for it. The context menu either deletes a list or opens the rename popup
 * on a copy of it.
 */
using DevExpress.Maui.Core;
using ObdeVio.Models;
using ObdeVio.ViewModels;
using DevExpress.Maui.Controls;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Shapes;
using ObdeVio.CustomControls;
using SkiaSharp.Extended.UI.Controls;
using The49.Maui.ContextMenu;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Devices;
using Color = Microsoft.Maui.Graphics.Color;
using CornerRadius = Microsoft.Maui.CornerRadius;
using ObdeVio.Converters;
using The49.Maui.ContextMenu;
using d = The49.Maui.ContextMenu;
using Microsoft.Maui.Layouts;
using ObdeVio.Data;
using ObdeVio.Services;
using ContextAction = The49.Maui.ContextMenu.Action;

namespace ObdeVio.LorvitixViews;

public partial class ShoppingListPage : ContentPage
{
    /// <summary>
    /// A cast of the page's BindingContext, which InitializeComponent sets to a new
    /// CustomesListModel; every handler here depends on that type.
    /// </summary>
    CustomesListModel Bin => (CustomesListModel)BindingContext;

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        await Send("GetListDetails/", new ShoppingListHeader());
    }

    /// <summary>Posts the customer's lists request (Header.Id 0: all lists) or a list change; refreshes HeaderList from the answer.</summary>
    async Task<bool> Send(string endpoint, ShoppingListHeader header)
    {
        try
        {
            Bin.IsBusy = true;
            var model = new CustomesListModel { Token = !AppConstants.LoggedIn && AppConstants.BririLorLoggedIn ? AppConstants.ElveLorToken : AppConstants.token256, Header = header };
            var answer = System.Text.Json.JsonSerializer.Deserialize<CustomesListModel>(await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.LorvitixCtrl + endpoint, Singleton<JSonHandler>.Instance.Serialize(model)));
            // IsBusy is cleared before the answer is checked, so the loader hides on both
            // outcomes. A null answer throws on the next line and is handled by the catch.
            Bin.IsBusy = false;
            if (!answer.IfServiceOk)
            {
                customDisplayAlert.Show(answer.ServiceResponse, "", null, "OK", (s, e) => customDisplayAlert.Hide());
                return false;
            }
            // The existing collection is cleared and refilled rather than replaced. On a failure
            // it keeps its previous contents.
            Bin.HeaderList.Clear();
            foreach (var list in answer.HeaderList) Bin.HeaderList.Add(list);
            return true;
        }
        catch (Exception ex)
        {
            AppConstants._firebaseCrashlyticsService.Log(ex);
            Bin.IsBusy = false;
            customDisplayAlert.Show("Πρόβλημα επικοινωνίας, παρακαλώ δοκιμάστε ξανά αργότερα", "", null, "ΟΚ", (s, e) => customDisplayAlert.Hide());
            return false;
        }
    }

    async void OnBackPressed(object sender, TappedEventArgs e) => await Shell.Current.Navigation.PopAsync();

    async void SelectedList(object sender, EventArgs e)
    {
        if (((DXButton)sender).CommandParameter is ShoppingListHeader header)
        {
            SaveHeaderForSkip(header);
            await Shell.Current.Navigation.PushAsync(new ShoppingListDetailsPage(header));
        }
    }

    void OpenNewListSheet(object sender, EventArgs e) => NewListSheet.Show();

    async void StartProcess(object sender, EventArgs e)
    {
        if (string.IsNullOrWhiteSpace(NewList.Text)) return;
        // The header has only a trimmed name and a default Id. The entry is cleared and the sheet
        // closed only on success, so a rejected name stays for another try.
        if (await Send("UpdateListItem/", new ShoppingListHeader { Listname = NewList.Text.Trim() }))
        {
            NewList.Text = "";
            NewListSheet.Close();
        }
    }

    async void SubmitNewName(object sender, EventArgs e)
    {
        // Listname is bound to NewNameEntry, so this reads the typed name. The popup closes before
        // the call, and only Id and the trimmed name are sent; the icon chosen in SelectIcon is
        // not part of this request.
        if (string.IsNullOrWhiteSpace(Bin.Header.Listname)) return;
        CustomiseList.IsOpen = false;
        await Send("UpdateListItem/", new ShoppingListHeader { Id = Bin.Header.Id, Listname = Bin.Header.Listname.Trim() });
    }

    /// <summary>The list's context menu: edit opens the edit popup on it, delete removes it.</summary>
    async void ActionTaken(object sender, EventArgs e)
    {
        var action = (ContextAction)sender;
        if (action.CommandParameter is not ShoppingListHeader header) return;
        if (action.IsDestructive)
            await Send("UpdateListItem/", new ShoppingListHeader { Id = header.Id, IfDeleted = true });
        else
        {
            // A copy is edited, so typing in the popup leaves the header in HeaderList unchanged.
            // The explicit OnPropertyChanged refreshes the popup's Header.* bindings.
            Bin.Header = new ShoppingListHeader { Id = header.Id, Listname = header.Listname };
            Bin.OnPropertyChanged(nameof(Bin.Header));
            CustomiseList.IsOpen = true;
        }
    }

    void SelectIcon(object sender, TappedEventArgs e)
    {
        // Compares by reference: only the tapped icon ends with IsSelectedIcon true. A parameter
        // not in the collection clears them all.
        foreach (var icon in Bin.Header.ShoppingListEditModels) icon.IsSelectedIcon = icon == e.Parameter;
    }

    object LoadHeaderListTemplate()
    {
        // Each item is a button bound to its header's Listname, with the header itself as
        // CommandParameter, which SelectedList reads.
        var button = new DXButton { BackgroundColor = Colors.WhiteSmoke, TextColor = Colors.Black, FontSize = 18, CornerRadius = new CornerRadius(15), Margin = new Thickness(10, 0) };
        button.SetBinding(DXButton.ContentProperty, new Binding("Listname"));
        button.SetBinding(DXButton.CommandParameterProperty, new Binding("."));
        button.Clicked += SelectedList;
        d.ContextMenu.SetMenu(button, CreateUserListMenuTemplate());
        return button;
    }

    object LoadImageChoiceTemplate() => CreateIconTemplate().CreateContent();

#pragma warning restore CS8618 // Ένα πεδίο δεν έχει οριστεί. Δοκιμάστε να δηλώσετε το πεδίο ως μηδενικό.
}
