using DevExpress.Maui;
using DevExpress.Maui.Editors;
using Microsoft.Maui;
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
        var app = MauiApp.CreateBuilder().UseDevExpress().Build();
        var check = new CheckEdit { Label = "Όροι", IsChecked = false };

        var handler = check.ToHandler(new MauiContext(app.Services));
        var native = Assert.IsType<DevExpress.Android.Editors.CheckEdit>(handler.PlatformView);

        native.PerformClick();
        Assert.True(check.IsChecked);

        check.IsChecked = false;
        Assert.Equal(DevExpress.Android.Editors.DXCheckEditValue.Unchecked, native.Value);
    }
}
