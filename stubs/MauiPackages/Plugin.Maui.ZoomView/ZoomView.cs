// Stands in for Plugin.Maui.ZoomView (ZoomView): holds a view that a double tap zooms into
// (and out of, when zoomed); Reset puts it back at full size.
using Microsoft.Maui.Controls;

namespace Plugin.Maui.ZoomView;

public class ZoomView : ContentView
{
    const double ZoomedScale = 2;

    public ZoomView()
    {
        var doubleTap = new TapGestureRecognizer { NumberOfTapsRequired = 2 };
        doubleTap.Tapped += (_, _) => OnDoubleTapped();
        GestureRecognizers.Add(doubleTap);
    }

    public bool ZoomInOnDoubleTap { get; set; }
    public bool ZoomOutOnDoubleTap { get; set; }

    public void Reset()
    {
        if (Content is null)
            return;
        Content.Scale = 1;
        Content.TranslationX = 0;
        Content.TranslationY = 0;
    }

    void OnDoubleTapped()
    {
        if (Content is null)
            return;
        if (Content.Scale > 1)
        {
            if (ZoomOutOnDoubleTap)
                Reset();
        }
        else if (ZoomInOnDoubleTap)
            Content.Scale = ZoomedScale;
    }
}
