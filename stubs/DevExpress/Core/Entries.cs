// Stand-in for the suite's plain text editors (DXEntry, DXSearchEdit): MAUI Entries with the suite's extra properties.
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using DevExpress.Maui.Core.Internal;

namespace DevExpress.Maui.Editors;

public class DXEntry : Entry
{
    static readonly BPRegistrar<DXEntry> reg = new();
    public static readonly BindableProperty PaddingProperty = reg.Create("Padding", new Thickness());
    public static readonly BindableProperty ContentPaddingProperty = reg.Create("ContentPadding", new Thickness());
    public Thickness Padding { get => (Thickness)GetValue(PaddingProperty); set => SetValue(PaddingProperty, value); }
    public Thickness ContentPadding { get => (Thickness)GetValue(ContentPaddingProperty); set => SetValue(ContentPaddingProperty, value); }
}

/// <summary>A search box: Placeholder shows NullText.</summary>
public class DXSearchEdit : DXEntry
{
    static readonly BPRegistrar<DXSearchEdit> reg = new();
    public static readonly BindableProperty NullTextProperty = reg.Create<string>("NullText", null, (x, _, n) => x.Placeholder = n);
    /// <summary>
    /// ShowSearchIcon and IconGlyph are only stored in this stub, which is a plain Entry and shows
    /// no search icon; the suite's search editor shows one.
    /// </summary>
    public static readonly BindableProperty ShowSearchIconProperty = reg.Create("ShowSearchIcon", true);
    public static readonly BindableProperty IconGlyphProperty = reg.Create<string>("IconGlyph", null);
    public static readonly BindableProperty FontWeightProperty = reg.Create("FontWeight", FontAttributes.None, (x, _, n) => x.FontAttributes = n);
    public string NullText { get => (string)GetValue(NullTextProperty); set => SetValue(NullTextProperty, value); }
    public bool ShowSearchIcon { get => (bool)GetValue(ShowSearchIconProperty); set => SetValue(ShowSearchIconProperty, value); }
    public string IconGlyph { get => (string)GetValue(IconGlyphProperty); set => SetValue(IconGlyphProperty, value); }
    public FontAttributes FontWeight { get => (FontAttributes)GetValue(FontWeightProperty); set => SetValue(FontWeightProperty, value); }
}
