// Stand-in for the suite's view core (DevExpress.Maui.Core: DXViewBaseCore with its ripple and tap recognizer, BindingUtils):
// a view keeps its ripple settings; a tap reaches Tap where the view takes user input and its recognizer takes taps.
using System;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

[assembly: InternalsVisibleTo("DevExpress.Maui.Editors")]

namespace DevExpress.Maui.Core
{
    public enum RippleEffectPosition { Cover, Content }

    public class DXGestureRecognizer
    {
        public bool RecognizeTap { get; set; }
    }

    public class DXViewBaseCore : ContentView
    {
        protected DXGestureRecognizer DXGestureRecognizer { get; } = new();
        protected bool CoreUseRippleEffect { get; set; }
        protected RippleEffectPosition CoreRippleEffectPosition { get; set; }
        protected Color CoreRippleColor { get; set; }
        protected internal virtual bool UserInteractionEnabled => true;
        public event EventHandler<DXTapEventArgs> Tap;
        protected internal virtual void UpdateCoreProperties() { }
        /// <summary>A tap at a point of the view (as its gesture recognizer hands it on).</summary>
        public void PerformTap(Point position)
        {
            if (UserInteractionEnabled && DXGestureRecognizer.RecognizeTap) Tap?.Invoke(this, new DXTapEventArgs(position));
        }
    }
}

namespace DevExpress.Maui.Core.Internal
{
    public class BindingUtils
    {
        public static BindingUtils Instance { get; } = new();
        public BindableProperty CreateBindableProperty<TOwner, T>(string name, T defaultValue, BindingMode mode = BindingMode.OneWay,
            BindableProperty.ValidateValueDelegate validate = null, Action<TOwner, T, T> changed = null) where TOwner : BindableObject
            => BindableProperty.Create(name, typeof(T), typeof(TOwner), defaultValue, mode, validate,
                changed == null ? null : (b, o, n) => changed((TOwner)b, (T)o, (T)n));
    }
}
