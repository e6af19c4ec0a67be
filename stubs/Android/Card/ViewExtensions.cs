// Stand-in for MAUI's Android-only ToPlatform: a MAUI view turned into the Android view that shows it
// (here a plain Android view that keeps the MAUI view it stands for).
using Android.Views;

namespace Microsoft.Maui.Platform
{
    public static class CardViewExtensions
    {
        public static View ToPlatform(this Microsoft.Maui.Controls.View view, IMauiContext context) =>
            new MauiViewHost(Android.App.Application.Context) { VirtualView = view };
    }

    public class MauiViewHost : View
    {
        public MauiViewHost(Android.Content.Context context) : base(context) { }
        public Microsoft.Maui.Controls.View VirtualView { get; init; }
    }
}
