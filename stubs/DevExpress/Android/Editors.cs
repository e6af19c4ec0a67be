// Stand-in for the suite's Android editors (DevExpress.Android.Editors): plain native views that keep what is set on them.
// A tap on the check editor (PerformClick) moves its value on and tells the listener, as the Android view does.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;

namespace DevExpress.Android.Editors
{
    public enum DXCheckEditValue { Unchecked = 0, Checked = 1, Indeterminate = 2 }
    public enum DXCheckBoxPosition { Start = 0, End = 1, Top = 2, Bottom = 3 }

    public static class Constants
    {
        public static IReadOnlyList<int> IndeterminateState { get; } = new[] { 0x1010a0, 0x101a1 };
        public static IReadOnlyList<int> CheckedState { get; } = new[] { 0x10100a0 };
        public static IReadOnlyList<int> DefaultState { get; } = new int[0];
    }

    public class CheckEdit : ViewGroup
    {
        public interface IListener { void OnValueChanged(DXCheckEditValue newValue); }

        public CheckEdit(Context context) : base(context) { }
        public DXCheckEditValue Value { get; private set; }
        public string Label { get; set; }
        public bool IntermediateValueUserInputted { get; set; }
        public DXCheckBoxPosition CheckboxPosition { get; set; }
        public GravityFlags CheckboxGravity { get; set; }
        public GravityFlags LabelGravity { get; set; }
        public float CheckboxIndent { get; private set; }
        public int CheckBoxColor { get; set; }
        public int CheckedCheckBoxColor { get; set; }
        public int DisabledCheckBoxColor { get; set; }
        public int DisabledCheckedCheckBoxColor { get; set; }
        public int LabelTextColor { get; set; }
        public int DisabledLabelTextColor { get; set; }
        public Typeface LabelTypeface { get; set; } = Typeface.Default;
        public float LabelTextSize { get; set; } = 16f;
        public PaintFlags LabelPaintFlags { get; set; }
        public Drawable CheckboxDrawable { get; set; }
        public IListener OnActionListener { get; set; }
        public bool IsInitializing { get; private set; }

        public void BeginInit() => IsInitializing = true;
        public void EndInit() => IsInitializing = false;
        public void SetValue(DXCheckEditValue value, bool notify)
        {
            if (Value == value) return;
            Value = value;
            if (notify) OnActionListener?.OnValueChanged(value);
        }
        public void SetCheckboxIndent(ComplexUnitType unit, float value) => CheckboxIndent = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);
        public void SetLabelTextSize(ComplexUnitType unit, float value) => LabelTextSize = TypedValue.ApplyDimension(unit, value, Context.Resources.DisplayMetrics);

        /// <summary>A user's tap: unchecked → checked → (indeterminate, where the user may input it) → unchecked.</summary>
        public bool PerformClick()
        {
            var next = Value switch
            {
                DXCheckEditValue.Unchecked => DXCheckEditValue.Checked,
                DXCheckEditValue.Checked => IntermediateValueUserInputted ? DXCheckEditValue.Indeterminate : DXCheckEditValue.Unchecked,
                _ => DXCheckEditValue.Unchecked,
            };
            SetValue(next, true);
            return true;
        }

        public static Drawable GetDefaultCheckedCheckboxDrawable(Context context) => new Drawable();
        public static Drawable GetDefaultUncheckedCheckboxDrawable(Context context) => new Drawable();
        public static Drawable GetDefaultIndeterminateCheckboxDrawable(Context context) => new Drawable();
    }
}

namespace DevExpress.Android { internal static class NamespaceMarker { } }
