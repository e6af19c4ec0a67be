// Stands in for a member of the controls suite's buttons that the basket page sets (EshopBasketPage): the vertical
// alignment of a button's content. Kept beside the suite's stand-in until its DXContentPresenterBase has it.
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core;

public static class PagesBrowseExtensions
{
    public static readonly BindableProperty VerticalContentAlignmentProperty = BindableProperty.CreateAttached("VerticalContentAlignment", typeof(LayoutAlignment), typeof(DXContentPresenterBase), LayoutAlignment.Center,
        propertyChanged: (b, _, n) => { if (b is DXContentPresenterBase { Content: View content }) content.VerticalOptions = new LayoutOptions((LayoutAlignment)n, false); });

    extension(DXContentPresenterBase view)
    {
        public LayoutAlignment VerticalContentAlignment { get => (LayoutAlignment)view.GetValue(VerticalContentAlignmentProperty); set => view.SetValue(VerticalContentAlignmentProperty, value); }
    }
}
