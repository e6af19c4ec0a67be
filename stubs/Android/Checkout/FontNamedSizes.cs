// Stand-in for MAUI's Android font named-size service (the platform's answer to Device.GetNamedSize, which
// the order detail page calls): Android's text sizes for each named size, in device-independent units.
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;

[assembly: Dependency(typeof(Android.Checkout.FontNamedSizeService))]

namespace Android.Checkout
{
#pragma warning disable CS0612, CS0618
    public class FontNamedSizeService : IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body => 16,
            NamedSize.Caption => 12,
            NamedSize.Header => 96,
            NamedSize.Subtitle => 16,
            NamedSize.Title => 24,
            _ => 14,
        };
    }
#pragma warning restore CS0612, CS0618
}
