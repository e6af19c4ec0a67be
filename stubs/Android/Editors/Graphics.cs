// Stand-in for the parts of Android.Graphics, Android.Graphics.Drawables, Android.Util, Android.Views and Android.Runtime
// that the controls suite's editors handlers use: plain values; a drawable or typeface keeps what it was made from.
using System;
using System.Collections.Generic;

namespace Android.Graphics
{
    [Flags] public enum PaintFlags { None = 0, UnderlineText = 8, StrikeThruText = 16 }
    public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

    public partial class Typeface : Java.Lang.Object
    {
        public string FamilyName { get; private set; }
        public TypefaceStyle Style { get; private set; }
        public static Typeface Default { get; } = new Typeface { FamilyName = "sans-serif" };
        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface { FamilyName = familyName, Style = style };
    }
}

namespace Android.Graphics
{
    public partial class Bitmap
    {
        protected void SetSize(int width, int height) { Width = width; Height = height; }
    }
}

namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object { }

    /// <summary>Keeps one drawable for each state set, in the order added.</summary>
    public partial class StateListDrawable : Drawable
    {
        public List<KeyValuePair<int[], Drawable>> States { get; } = new();
        public void AddState(int[] stateSet, Drawable drawable) => States.Add(new(stateSet, drawable));
    }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2, Pt = 3, In = 4, Mm = 5 }

    public partial class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Stays 1 unless set, whereas Android reports the device's density, so 16 dip stays 16 px
        /// here.
        /// </summary>
        public float Density { get; set; } = 1f;
        public float ScaledDensity { get; set; } = 1f;
    }

    public partial class TypedValue : Java.Lang.Object
    {
        /// <summary>
        /// Android converts pt, in and mm with the screen's xdpi; this stub uses Density × 160
        /// instead. For example, 72 pt at density 2 gives 72 × 2 × 160 / 72 = 320 px.
        /// </summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => unit switch
        {
            ComplexUnitType.Dip => value * metrics.Density,
            ComplexUnitType.Sp => value * metrics.ScaledDensity,
            ComplexUnitType.Pt => value * metrics.Density * 160f / 72f,
            ComplexUnitType.In => value * metrics.Density * 160f,
            ComplexUnitType.Mm => value * metrics.Density * 160f / 25.4f,
            _ => value,
        };
    }
}

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new();
    }

    /// <summary>Colours by view state: the first entry whose states the view has.</summary>
    public partial class ColorStateList : Java.Lang.Object
    {
        readonly int[][] states;
        readonly int[] colors;
        public ColorStateList(int[][] states, int[] colors) { this.states = states; this.colors = colors; }
        public int GetColorForState(int[] stateSet, int defaultColor)
        {
            for (int i = 0; i < states.Length; i++)
                if (System.Array.TrueForAll(states[i], s => System.Array.IndexOf(stateSet ?? System.Array.Empty<int>(), s) >= 0)) return colors[i];
            return defaultColor;
        }
    }
}

namespace Android.Content
{
    public partial class Context
    {
        Android.Content.Res.Resources resources;
        public virtual Android.Content.Res.Resources Resources => resources ??= new Android.Content.Res.Resources();
    }
}

namespace Android.Views
{
    [Flags]
    public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, Left = 3, Right = 5, CenterVertical = 16, Center = 17, Top = 48, Bottom = 80, Start = 8388611, End = 8388613 }

    public partial class View
    {
        public int PaddingStart { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingEnd { get; private set; }
        public int PaddingBottom { get; private set; }
        public virtual void SetPaddingRelative(int start, int top, int end, int bottom) { PaddingStart = start; PaddingTop = top; PaddingEnd = end; PaddingBottom = bottom; }
    }

    public partial class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context) { }
        public bool ClipChildren { get; private set; } = true;
        public bool ClipToPadding { get; private set; } = true;
        public virtual void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;
        public virtual void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;
    }
}
