// Stands in for Plugin.Maui.ZoomView's ZoomView: a view whose content the user pinches, pans and
// double-taps to zoom; gestures are not played here. Reset returns the content to its first scale.
namespace Plugin.Maui.ZoomView;

public class ZoomView : ContentView
{
	public static readonly BindableProperty ZoomInOnDoubleTapProperty = BindableProperty.Create(
		nameof(ZoomInOnDoubleTap), typeof(bool), typeof(ZoomView), false);
	public static readonly BindableProperty ZoomOutOnDoubleTapProperty = BindableProperty.Create(
		nameof(ZoomOutOnDoubleTap), typeof(bool), typeof(ZoomView), false);

	public bool ZoomInOnDoubleTap { get => (bool)GetValue(ZoomInOnDoubleTapProperty); set => SetValue(ZoomInOnDoubleTapProperty, value); }
	public bool ZoomOutOnDoubleTap { get => (bool)GetValue(ZoomOutOnDoubleTapProperty); set => SetValue(ZoomOutOnDoubleTapProperty, value); }

	public void Reset()
	{
		if (Content == null) return;
		Content.Scale = 1;
		Content.TranslationX = 0;
		Content.TranslationY = 0;
	}
}
