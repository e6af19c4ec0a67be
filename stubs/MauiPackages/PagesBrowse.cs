// Stands in for the outside MAUI packages (Mopups, Plugin.Maui.BottomSheet, CommunityToolkit.Maui,
// AlohaKit, FFImageLoading, epj.RadialDial) while the stubs/MauiPackages project is not there yet:
// only the members that the browse pages call. Compiled into the app by ObdeVio.csproj; the lead
// drops this file at merge when stubs/MauiPackages brings the same members.
using System.Collections.ObjectModel;

namespace AlohaKit.Animations { }
namespace AlohaKit.Animations.Models { }
namespace epj.RadialDial.Maui { }

namespace Plugin.Maui.ZoomView
{
	/// <summary>A view whose content the user can pinch and pan; Reset returns it to its first scale.</summary>
	public class ZoomView : ContentView
	{
		public void Reset() { if (Content != null) { Content.Scale = 1; Content.TranslationX = 0; Content.TranslationY = 0; } }
	}
}
