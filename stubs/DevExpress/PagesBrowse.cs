// Stands in for a member of the controls suite's toggle buttons that the basket page sets (EshopBasketPage's chop
// buttons): the vertical alignment of the button's content (the buttons' own is in PagesCard.cs on branch cardscan).
using Microsoft.Maui;
using Microsoft.Maui.Controls;

// The suite's editors (ComboBoxEdit…) live in DevExpress.Maui.Editors (001): XAML loaded at run time looks a type up in the
// assembly that maps the namespace, so the editors' assembly is named for it.
[assembly: XmlnsDefinition("http://schemas.devexpress.com/maui", "DevExpress.Maui.Editors", AssemblyName = "DevExpress.Maui.Editors")]

namespace DevExpress.Maui.Core;

public static class DXToggleButtonContentAlignment
{
    public static readonly BindableProperty VerticalContentAlignmentProperty = BindableProperty.CreateAttached("VerticalContentAlignment", typeof(LayoutAlignment), typeof(DXToggleButtonContentAlignment), LayoutAlignment.Center,
        propertyChanged: (b, _, n) => { if (b is DXToggleButton { Content: View content }) content.VerticalOptions = new LayoutOptions((LayoutAlignment)n, false); });

    extension(DXToggleButton button)
    {
        public LayoutAlignment VerticalContentAlignment { get => (LayoutAlignment)button.GetValue(VerticalContentAlignmentProperty); set => button.SetValue(VerticalContentAlignmentProperty, value); }
    }
}
