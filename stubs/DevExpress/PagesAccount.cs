// Stands in for a member of the controls suite's buttons that the notifications page sets in code: the length of the
// press animation (kept on the button; this stand-in animates nothing).
using System;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core;

public static class DXButtonAnimationDuration
{
    public static readonly BindableProperty AnimationDurationProperty = BindableProperty.CreateAttached("AnimationDuration", typeof(TimeSpan), typeof(DXButtonAnimationDuration), TimeSpan.FromMilliseconds(250));

    extension(DXButtonBase)
    {
        public static BindableProperty AnimationDurationProperty => DXButtonAnimationDuration.AnimationDurationProperty;
    }
}
