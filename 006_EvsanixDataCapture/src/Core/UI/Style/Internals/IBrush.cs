/*
 * Platform side of Brush and the registry behind Brush.TransparentBrush.
 */
using System;
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Core.UI.Style.Internals
{
    /// <summary>
    /// Color here is Android.Graphics.Color, which ties this platform side to Android.
    /// </summary>
    internal interface IBrush : IOwnedBy<Brush>
    {
        Color FillColor { get; }

        Color StrokeColor { get; }

        float StrokeWidth { get; }
    }

    /// <summary>
    /// RegisterTransparentBrushProvider takes a Func&lt;Brush&gt; with the same result type as
    /// GetTransparentBrush.
    /// </summary>
    internal interface IBrushStatic
    {
        Brush GetTransparentBrush();

        void RegisterTransparentBrushProvider(Func<Brush> brushProvider);
    }
}
