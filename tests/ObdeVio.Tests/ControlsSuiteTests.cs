/*
 * Builds MAUI apps with UseDevExpress, turns DevExpress editors into their Android views through
 * ToHandler, and checks that a change made on either side reaches the other. Several tests take
 * their MauiContext from AppContext, which swaps in InlineDispatcher so work the editors post runs
 * at once on the test thread. Each such call builds a fresh app, so those tests share no services.
 * The range slider and range filter tests work on the MAUI objects alone, and the last test starts
 * the whole app through AppSession and reaches the sort box as a user would.
 */
using DevExpress.Maui;
using DevExpress.Maui.Editors;
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Platform;

namespace ObdeVio.Tests;

// Job 19: the suite's editors, registered with MAUI as the app starts them, get their Android views
// through their handlers, and the two stay in step both ways.
public class ControlsSuiteTests
{
    [Fact]
    public void CheckEditGetsItsAndroidViewAndFollowsATap()
    {
        // This context has the default dispatcher rather than InlineDispatcher, so the check box's
        // round trip must not depend on posted work.
        var app = MauiApp.CreateBuilder().UseDevExpress().Build();
        var check = new CheckEdit { Label = "Όροι", IsChecked = false };

        var handler = check.ToHandler(new MauiContext(app.Services));
        var native = Assert.IsType<DevExpress.Android.Editors.CheckEdit>(handler.PlatformView);

        // A tap on the Android view must set IsChecked on the MAUI side, and the next step checks
        // the way back: MAUI to Android.
        native.PerformClick();
        Assert.True(check.IsChecked);

        check.IsChecked = false;
        Assert.Equal(DevExpress.Android.Editors.DXCheckEditValue.Unchecked, native.Value);
    }

    [Fact]
    public void TextEditTextFollowsTypingAndCode()
    {
        var edit = new TextEdit { Text = "Οδός" };
        var native = Assert.IsType<DevExpress.Android.Editors.TextEdit>(edit.ToHandler(AppContext()).PlatformView);
        Assert.Equal("Οδός", native.Text);

        native.Text = "Οδός 12";
        Assert.Equal("Οδός 12", edit.Text);
        // A null Text on the MAUI side reaches the Android view as an empty string, not as null.
        edit.Text = null;
        Assert.Equal("", native.Text);
    }

    [Fact]
    public void TimeEditShowsItsFormatAndTheDefaultOnceTheFormatIsCleared()
    {
        // The format quotes a literal word after the time, so at 14:05 the display is the time
        // followed by that word.
        var edit = new TimeEdit { Time = new DateTime(2026, 12, 19, 14, 5, 0), TimeFormatMode = TimeFormatMode.HourFormat24, Format = "HH:mm 'ώρα'" };
        var native = Assert.IsType<DevExpress.Android.Editors.TimeEdit>(edit.ToHandler(AppContext()).PlatformView);
        Assert.Equal("14:05 ώρα", native.DisplayText);

        // With the format cleared, the display falls back to the 24-hour mode set above, which
        // gives 14:05.
        edit.Format = null;
        Assert.Equal("14:05", native.DisplayText);
    }

    [Fact]
    public void NumericEditKeepsTypedValueWithinMaxAndStepsWithIcons()
    {
        var edit = new NumericEdit { MinValue = 1, MaxValue = 10, Value = 2 };
        var native = Assert.IsType<DevExpress.Android.Editors.NumericEdit>(edit.ToHandler(AppContext()).PlatformView);
        Assert.Equal("2", native.Text);

        // Typed text above MaxValue is clamped: 25 becomes 10 on both sides. The down icon then
        // steps one unit, from 10 to 9.
        native.Text = "25";
        Assert.Equal(10m, edit.Value);
        Assert.Equal("10", native.Text);
        native.PerformDownClick();
        Assert.Equal(9m, edit.Value);
    }

    [Fact]
    public void ComboBoxEditTapOpensItsListAndAPickedItemIsSelectedAndShown()
    {
        var combo = new ComboBoxEdit { ItemsSource = new[] { "Σπίτι", "Γραφείο", "Άλλο" } };
        var native = Assert.IsType<DevExpress.Android.Editors.ComboBoxEdit>(combo.ToHandler(AppContext()).PlatformView);

        // The tap on the Android view is what opens the drop-down; the items list only exists from
        // here on.
        native.PerformClick();
        Assert.True(combo.IsDropDownOpen);

        // The drop-down list is a MAUI DXCollectionView hosted inside the Android view, so
        // selecting on it stands in for a user's pick.
        var list = (DevExpress.Maui.CollectionView.DXCollectionView)((MauiViewHost)native.CollectionViewOwner.CollectionView).VirtualView;
        list.SelectedItem = "Γραφείο";
        // Γραφείο is second in the three-item source, so its zero-based index is 1. The pick must
        // also show in the box and close the list.
        Assert.Equal(1, combo.SelectedIndex);
        Assert.Equal("Γραφείο", native.DisplayText);
        Assert.False(combo.IsDropDownOpen);
    }

    [Fact]
    public void CalendarTapSelectsAnEnabledDayOnly()
    {
        var calendar = new DXCalendar { FirstDayOfWeek = DayOfWeek.Monday, DisplayDate = new DateTime(2026, 12, 1), MaxDate = new DateTime(2026, 12, 20) };
        var native = Assert.IsType<DevExpress.Android.Editors.Pickers.DateEditPicker>(calendar.ToHandler(AppContext()).PlatformView);

        // With Monday first, the month's first day sits in cell 1, so cell 15 is its fifteenth
        // day.
        native.TapCell(15); // weeks from Monday: 1 Dec 2026 (a Tuesday) is cell 1
        Assert.Equal(new DateTime(2026, 12, 15), calendar.SelectedDate);
        // Cell 25 is the twenty-fifth day, five days after MaxDate, so it is disabled and the
        // earlier selection must stay.
        native.TapCell(25); // past MaxDate
        Assert.Equal(new DateTime(2026, 12, 15), calendar.SelectedDate);
    }

    [Fact]
    public void AutoCompleteTypingSetsTextAndAPickedItemReplacesIt()
    {
        var edit = new AutoCompleteEdit();
        AutoCompleteEditTextChangeReason? reason = null;
        edit.TextChanged += (_, e) => reason = e.Reason;
        var native = Assert.IsType<DevExpress.Android.Editors.AutoCompleteEdit>(edit.ToHandler(AppContext()).PlatformView);

        // Typing sets Text with the UserInput reason and opens the drop-down. A pick then replaces
        // the text, reports ItemSelected and closes it.
        native.Type("γάλ");
        Assert.Equal(("γάλ", AutoCompleteEditTextChangeReason.UserInput, true), (edit.Text, reason, edit.IsDropDownOpen));
        edit.ItemsSource = new[] { "γάλα", "γαλοπούλα" };
        edit.SelectedItem = "γάλα";
        Assert.Equal(("γάλα", AutoCompleteEditTextChangeReason.ItemSelected, false), (edit.Text, reason, edit.IsDropDownOpen));
    }

    [Fact]
    public void DataFormMakesEditorsForTheObjectCommitsAnEditAndShowsAnInvalidOnesError()
    {
        var address = new DeliveryAddress { Street = "Οδός 1", Floor = 2 };
        var form = new DevExpress.Maui.DataForm.DataFormView { DataObject = address };
        var native = Assert.IsType<DevExpress.Android.Editors.DataFormView>(form.ToHandler(AppContext()).PlatformView);
        var street = Assert.IsType<TextEdit>(((DevExpress.Maui.Core.Internal.DXViewContainer)native.GetChildAt(0)).Element);
        Assert.Equal("Οδός 1", street.Text);

        // Editing the editor leaves the object unchanged until Commit copies the value across.
        street.Text = "Οδός 12";
        Assert.Equal("Οδός 1", address.Street);
        form.Commit();
        Assert.Equal("Οδός 12", address.Street);

        // An empty Street fails the Required attribute on commit. The error, the default
        // data-annotations message, shows on the Android editor, and the object keeps the last
        // committed value.
        street.Text = "";
        form.Commit();
        var edit = Assert.IsAssignableFrom<DevExpress.Android.Editors.EditBase>(street.Handler.PlatformView);
        Assert.Equal((true, "The Street field is required.", "Οδός 12"), (edit.HasError, edit.ErrorText, address.Street));
    }

    [Fact]
    public void DataFormItemsDeclaredAfterTheDataObjectShowEachPropertyOnce()
    {
        var form = new DevExpress.Maui.DataForm.DataFormView { DataObject = new DeliveryAddress { Street = "Οδός 1" } };
        // Once an item is declared, the form's items are the declared ones alone: Street appears
        // once and Floor not at all.
        form.Items.Add(new DevExpress.Maui.DataForm.DataFormTextItem { FieldName = nameof(DeliveryAddress.Street) });
        Assert.Equal(new[] { "Street" }, form.Items.Select(i => i.FieldName));
    }

    [Fact]
    public void AChipGroupsChipsGetTheirAndroidViewsAndATapSelectsOne()
    {
        var group = new ChoiceChipGroup { Chips = { new Chip { Text = "Γάλα" }, new Chip { Text = "Τυρί" } } };
        var native = Assert.IsType<DevExpress.Android.Editors.ChipGroup>(group.ToHandler(AppContext()).PlatformView);
        // Each chip's Android view is reached through the DXViewContainer that wraps it in the
        // group's native view.
        var chips = native.Items.Select(v => Assert.IsType<DevExpress.Android.Editors.Chip>(((DevExpress.Maui.Core.Internal.DXViewContainer)v).PlatformView)).ToList();

        Assert.Equal(new[] { "Γάλα", "Τυρί" }, chips.Select(c => c.Text));
        // A tap on the second chip selects it and leaves the first unselected, which is what a
        // choice group keeps.
        Assert.True(chips[1].PerformClick());
        Assert.Equal(new[] { false, true }, group.Chips.Select(c => c.IsSelected));
    }

    [Fact]
    public void ARangeSliderDragMovesTheThumbItStartedOn()
    {
        var slider = new DXRangeSlider { MinValue = 0, MaxValue = 20, StartValue = 5, EndValue = 17 };
        ((ICrossPlatformLayout)slider).CrossPlatformArrange(new Microsoft.Maui.Graphics.Rect(0, 0, 212, 44)); // a work area of 200 from x = 6: 10 a unit

        // The work area spans 200 for 20 units, so start value 5 sits at x = 6 + 50 = 56 and the
        // pan grabs the start thumb. Ending at x = 86 gives (86 − 6) / 10 = 8, while the end value
        // stays 17.
        slider.PerformPan(new Microsoft.Maui.Graphics.Point(56, 22), GestureStatus.Started);
        slider.PerformPan(new Microsoft.Maui.Graphics.Point(86, 22), GestureStatus.Running);
        slider.PerformPan(new Microsoft.Maui.Graphics.Point(86, 22), GestureStatus.Completed);
        Assert.Equal((8d, 17d), (slider.StartValue, slider.EndValue));
    }

    [Fact]
    public void ARangeFilterItemsFilterExpressionFollowsItsRangeWithNoFilterChangedHandler()
    {
        var context = new FilteringUIContext { ItemsSource = new[] { new { Price = 1m }, new { Price = 9m } } };
        var item = new FilterNumericRangeSliderItem { Context = context, FieldName = "Price" };

        // Only From is set; To stays at the data's largest price, 9, and the expression follows
        // with no FilterChanged handler attached.
        item.FilterModel.From = 3;
        Assert.Equal("[Price] Between(3, 9)", item.FilterExpression?.ToString());
    }

    public class DeliveryAddress
    {
        /// <summary>
        /// This attribute is what makes an empty Street fail validation in the data form test.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public string Street { get; set; }
        public int Floor { get; set; }
    }

    // The app's MAUI context as UseDevExpress makes it, with a dispatcher that runs work at once (the editors load their icons through it).
    static MauiContext AppContext()
    {
        var builder = MauiApp.CreateBuilder().UseDevExpress();
        // This registration comes after UseDevExpress, so it is the IDispatcher the container
        // resolves.
        builder.Services.AddSingleton<IDispatcher>(new InlineDispatcher());
        return new MauiContext(builder.Build().Services);
    }

    /// <summary>
    /// Runs each action at once on the caller's thread: DispatchDelayed ignores its delay, and
    /// CreateTimer throws, so code that needs a timer fails under this context.
    /// </summary>
    sealed class InlineDispatcher : IDispatcher
    {
        public bool IsDispatchRequired => false;
        public bool Dispatch(Action action) { action(); return true; }
        public bool DispatchDelayed(TimeSpan delay, Action action) => Dispatch(action);
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
    }

    // From the app's start: the host makes the sort box's handler when the items list comes on screen, and a picked sort goes through its Android view.
    [Fact]
    public void TheItemsListSortBoxGetsItsAndroidViewFromTheStartAndSortsThroughIt()
    {
        using var app = new AppSession();
        app.WaitForPage<ObdeVio.Views.MainPage>();
        app.System.Type("searchBar", "Γάλα");
        var page = app.WaitForPage<ObdeVio.EshopViews.ItemsListPage>();
        var list = (ObdeVio.ViewModels.ItemsListPageViewModel)page.BindingContext;
        // A search for Γάλα opens the items list, which must finish loading its two results before
        // a sort is picked.
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Count == 2));

        app.System.Tap("Τιμή φθίνουσα");
        // The handler's PlatformView shows the host made the Android combo box when the page came
        // on screen, without the test calling ToHandler.
        var native = Assert.IsType<DevExpress.Android.Editors.ComboBoxEdit>(page.FindByName<ComboBoxEdit>("ComboBoxSorting").Handler?.PlatformView);
        // The items must come back in the asserted order, and the box must show the picked sort's
        // text.
        Assert.True(app.System.WaitFor(() => !list.IsBusy && list.Items.Select(i => i.Itemcode).SequenceEqual(new[] { "2000102", "2000101" })));
        Assert.Equal("Τιμή φθίνουσα", native.DisplayText);
    }
}
