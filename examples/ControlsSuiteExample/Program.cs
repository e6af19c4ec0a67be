// Example of the controls suite (see README): a DataForm over an object whose required field is left empty, then filled
// by typing into its editor and committed, and a numeric editor typed into; each step prints what it gave.
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DevExpress.Maui;
using DevExpress.Maui.DataForm;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Platform;

Android.OS.MainLooper.Prepare(); // this thread is the app's main thread
var mauiContext = new MauiContext(MauiApp.CreateBuilder().UseDevExpress().Build().Services);

var delivery = new Delivery { Floor = 2 };
var form = new DataFormView { DataObject = delivery };
var formView = (DevExpress.Android.Editors.DataFormView)form.ToHandler(mauiContext).PlatformView;
Console.WriteLine($"form: {string.Join(", ", form.Items.Select(i => i.FieldName))}, {formView.ChildCount} Android editors");

var street = (TextEdit)((DevExpress.Maui.Core.Internal.DXViewContainer)formView.GetChildAt(0)).Element;
var streetView = (DevExpress.Android.Editors.TextEdit)street.Handler.PlatformView;
form.Commit();
Console.WriteLine($"committed with Street empty: the editor shows the error \"{streetView.ErrorText}\" ({streetView.HasError})");

streetView.Text = "Οδός 12"; // typed into the form's Android editor
form.Commit();
Console.WriteLine($"typed \"{streetView.Text}\" and committed: Street = \"{delivery.Street}\", error shown: {streetView.HasError}");

var quantity = new NumericEdit { MinValue = 1, MaxValue = 10, Value = 1 };
var quantityView = (DevExpress.Android.Editors.NumericEdit)quantity.ToHandler(mauiContext).PlatformView;
quantityView.Text = "25";
Console.WriteLine($"quantity (1 to 10) typed 25: Value = {quantity.Value}, shown \"{quantityView.Text}\"");

class Delivery
{
    [Required]
    public string Street { get; set; }
    public int Floor { get; set; }
}
