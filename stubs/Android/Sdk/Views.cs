// Stand-in for the Android view tree as the SDK's views use it (ViewGroup children, layout pass,
// attach/detach, visibility, CoordinatorLayout/FrameLayout/RelativeLayout/LinearLayout): a plain device with no renderer; a
// view keeps its children, bounds and visibility.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public partial class View
    {
        public virtual ViewStates Visibility { get; set; }
        public ViewGroup Parent { get; internal set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r - l != Width || b - t != Height;
            Left = l; Top = t; Width = r - l; Height = b - t;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        public virtual void DispatchWindowVisibilityChanged(ViewStates visibility) { }
    }

    public partial class ViewGroup
    {
        public ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        readonly List<View> children = new();
        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public virtual void AddView(View child)
        {
            // This stub throws InvalidOperationException, where Android throws
            // IllegalStateException, which Mono.Android raises as Java.Lang.IllegalStateException.
            if (child.Parent != null) throw new InvalidOperationException("The specified child already has a parent.");
            // This stub does not request a layout or call the child's OnAttachedToWindow. Android
            // requests a layout and attaches the child when the group is in a window.
            children.Add(child);
            child.Parent = this;
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child);
        }

        public virtual void RemoveView(View child)
        {
            // This stub never calls the child's OnDetachedFromWindow, unlike Android, which
            // detaches a child removed from a group that is in a window.
            if (children.Remove(child)) child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in children) c.Parent = null;
            children.Clear();
        }

        public override void DispatchWindowVisibilityChanged(ViewStates visibility)
        {
            foreach (var c in children.ToArray()) c.DispatchWindowVisibilityChanged(visibility);
        }
    }
}

namespace Java.Lang
{
    public partial class Object
    {
        protected virtual void Dispose(bool disposing) { }
    }
}

namespace AndroidX.CoordinatorLayout.Widget
{
    public partial class CoordinatorLayout : Android.Views.ViewGroup
    {
        public CoordinatorLayout(Android.Content.Context context) : base(context) { }

        public new partial class LayoutParams(int width, int height) : Android.Views.ViewGroup.LayoutParams(width, height)
        {
            public int Gravity { get; set; }
        }
    }
}

namespace Android.Widget
{
    public partial class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Android.Content.Context context) : base(context) { }
        public FrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public new partial class LayoutParams(int width, int height) : Android.Views.ViewGroup.LayoutParams(width, height) { }
    }

    public partial class RelativeLayout : Android.Views.ViewGroup
    {
        public RelativeLayout(Android.Content.Context context) : base(context) { }
        public RelativeLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public new partial class LayoutParams(int width, int height) : Android.Views.ViewGroup.LayoutParams(width, height) { }
    }

    public partial class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
    }
}

namespace Android.Util
{
    public partial interface IAttributeSet : Android.Runtime.IJavaObject { }
}
