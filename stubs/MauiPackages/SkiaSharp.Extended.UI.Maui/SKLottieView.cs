// Stands in for SkiaSharp.Extended.UI.Maui (SKLottieView and its sources): a view that plays a
// Lottie file. No frames are drawn: it keeps its source, repeat and progress, and an animation
// that plays a set number of times ends as soon as it is enabled (AnimationCompleted).
using System.ComponentModel;
using System.Globalization;
using Microsoft.Maui.Controls;
using SkiaSharp.Extended.UI.Controls.Converters;

namespace SkiaSharp.Extended.UI.Controls
{
    public enum SKLottieRepeatMode
    {
        Restart,
    }

    public abstract class SKLottieImageSource : Element
    {
    }

    public class SKFileLottieImageSource : SKLottieImageSource
    {
        public string File { get; set; }
    }

    public class SKAnimatedSurfaceView : View
    {
        public static readonly BindableProperty IsAnimationEnabledProperty = BindableProperty.Create(
            nameof(IsAnimationEnabled), typeof(bool), typeof(SKAnimatedSurfaceView), true,
            propertyChanged: (b, _, _) => ((SKAnimatedSurfaceView)b).OnAnimationChanged());

        public bool IsAnimationEnabled
        {
            get => (bool)GetValue(IsAnimationEnabledProperty);
            set => SetValue(IsAnimationEnabledProperty, value);
        }

        protected virtual void OnAnimationChanged() { }
    }

    public class SKLottieView : SKAnimatedSurfaceView
    {
        public static readonly BindableProperty SourceProperty = BindableProperty.Create(
            nameof(Source), typeof(SKLottieImageSource), typeof(SKLottieView),
            propertyChanged: (b, _, _) => ((SKLottieView)b).OnAnimationChanged());
        public static readonly BindableProperty RepeatCountProperty =
            BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(SKLottieView), 0);
        public static readonly BindableProperty RepeatModeProperty =
            BindableProperty.Create(nameof(RepeatMode), typeof(SKLottieRepeatMode), typeof(SKLottieView), SKLottieRepeatMode.Restart);
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(TimeSpan), typeof(SKLottieView), TimeSpan.Zero);

        [TypeConverter(typeof(SKLottieImageSourceConverter))]
        public SKLottieImageSource Source { get => (SKLottieImageSource)GetValue(SourceProperty); set => SetValue(SourceProperty, value); }

        // -1 repeats for ever; n plays n + 1 times.
        public int RepeatCount { get => (int)GetValue(RepeatCountProperty); set => SetValue(RepeatCountProperty, value); }
        public SKLottieRepeatMode RepeatMode { get => (SKLottieRepeatMode)GetValue(RepeatModeProperty); set => SetValue(RepeatModeProperty, value); }
        public TimeSpan Progress { get => (TimeSpan)GetValue(ProgressProperty); set => SetValue(ProgressProperty, value); }

        public event EventHandler AnimationCompleted;

        protected override void OnAnimationChanged()
        {
            if (!IsAnimationEnabled || Source is null || RepeatCount < 0)
                return;
            AnimationCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace SkiaSharp.Extended.UI.Controls.Converters
{
    // "file.json" in XAML or code: a Lottie file shipped with the app.
    public class SKLottieImageSourceConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            new SKFileLottieImageSource { File = (string)value };
    }
}
