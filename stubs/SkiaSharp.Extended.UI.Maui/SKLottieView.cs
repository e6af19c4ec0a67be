// Stands in for SkiaSharp.Extended.UI.Maui's Lottie view (SKAnimatedSurfaceView, SKLottieView and their
// sources): a plain view with no renderer. It keeps what is set on it; an animation with a finite
// RepeatCount counts as played through once it is enabled, and then raises AnimationCompleted.
using System.ComponentModel;

namespace SkiaSharp.Extended.UI.Controls;

/// <summary>A view that plays an animation while IsAnimationEnabled is set.</summary>
public class SKAnimatedSurfaceView : ContentView
{
	public static readonly BindableProperty IsAnimationEnabledProperty = BindableProperty.Create(
		nameof(IsAnimationEnabled), typeof(bool), typeof(SKAnimatedSurfaceView), true,
		propertyChanged: (b, o, n) => ((SKAnimatedSurfaceView)b).OnAnimationEnabledChanged((bool)n));

	public bool IsAnimationEnabled
	{
		get => (bool)GetValue(IsAnimationEnabledProperty);
		set => SetValue(IsAnimationEnabledProperty, value);
	}

	protected virtual void OnAnimationEnabledChanged(bool enabled) { }
}

public enum SKLottieRepeatMode { Restart, Reverse }

/// <summary>A Lottie animation: its source, how often and how it repeats, and how far it has played.</summary>
public class SKLottieView : SKAnimatedSurfaceView
{
	public static readonly BindableProperty SourceProperty = BindableProperty.Create(
		nameof(Source), typeof(SKLottieImageSource), typeof(SKLottieView));
	public static readonly BindableProperty RepeatCountProperty = BindableProperty.Create(
		nameof(RepeatCount), typeof(int), typeof(SKLottieView), 0);
	public static readonly BindableProperty RepeatModeProperty = BindableProperty.Create(
		nameof(RepeatMode), typeof(SKLottieRepeatMode), typeof(SKLottieView), SKLottieRepeatMode.Restart);
	public static readonly BindableProperty ProgressProperty = BindableProperty.Create(
		nameof(Progress), typeof(TimeSpan), typeof(SKLottieView), TimeSpan.Zero);

	[TypeConverter(typeof(Converters.SKLottieImageSourceConverter))]
	public SKLottieImageSource Source
	{
		get => (SKLottieImageSource)GetValue(SourceProperty);
		set => SetValue(SourceProperty, value);
	}

	/// <summary>How many times the animation plays again after the first time; -1 repeats for ever.</summary>
	public int RepeatCount
	{
		get => (int)GetValue(RepeatCountProperty);
		set => SetValue(RepeatCountProperty, value);
	}

	public SKLottieRepeatMode RepeatMode
	{
		get => (SKLottieRepeatMode)GetValue(RepeatModeProperty);
		set => SetValue(RepeatModeProperty, value);
	}

	public TimeSpan Progress
	{
		get => (TimeSpan)GetValue(ProgressProperty);
		set => SetValue(ProgressProperty, value);
	}

	public event EventHandler AnimationCompleted;

	protected override void OnAnimationEnabledChanged(bool enabled)
	{
		if (!enabled || RepeatCount < 0 || AnimationCompleted == null) return;
		// Nothing is drawn here: the animation has played through once it has started.
		void Complete() { if (IsAnimationEnabled) AnimationCompleted?.Invoke(this, EventArgs.Empty); }
		if (Microsoft.Maui.Dispatching.Dispatcher.GetForCurrentThread() is { } dispatcher) dispatcher.Dispatch(Complete);
		else Complete();
	}
}

/// <summary>Where a Lottie animation comes from.</summary>
public abstract class SKLottieImageSource : Element { }

/// <summary>A Lottie animation from a file among the app's assets.</summary>
public class SKFileLottieImageSource : SKLottieImageSource
{
	public static readonly BindableProperty FileProperty = BindableProperty.Create(
		nameof(File), typeof(string), typeof(SKFileLottieImageSource));

	public string File
	{
		get => (string)GetValue(FileProperty);
		set => SetValue(FileProperty, value);
	}
}
