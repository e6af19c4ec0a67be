// Part of the host: a plain stand-in renderer. It walks the current page (and the popup or sheet on
// top of it) and writes what a user would see as text: labels, entries, buttons and list items, each
// with its x:Name where it has one. It also finds an element by name or by text for tap and type.
using System.Collections;
using System.Reflection;
using System.Text;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace ObdeVio.Host;

public sealed class TextRenderer
{
    readonly Dictionary<object, string> names = new(ReferenceEqualityComparer.Instance);
    readonly Dictionary<(object, object), Element> itemViews = new();
    readonly List<(Element element, string text, object item, Element itemsView)> shown = new();

    /// <summary>Renders the element tree under root; returns the text.</summary>
    public string Render(Element root)
    {
        names.Clear();
        shown.Clear();
        var text = new StringBuilder();
        for (var up = root?.Parent; up != null; up = up.Parent) CollectNames(up); // a popup inside a page: the page names its content
        Walk(root, 0, text, null, null);
        return text.ToString();
    }

    public IReadOnlyList<(Element element, string text, object item, Element itemsView)> Shown => shown;

    /// <summary>A scroll view on screen scrolls when the app asks it to (no platform view does it here): its ScrollToAsync ends.</summary>
    readonly HashSet<ScrollView> scrolls = new(ReferenceEqualityComparer.Instance);
    static void ScrollDone(object sender, ScrollToRequestedEventArgs e) => ((IScrollViewController)sender).SendScrollFinished();

    public string NameOf(object element) => names.TryGetValue(element, out var n) ? n : null;

    void CollectNames(Element element)
    {
        for (var type = element.GetType(); type != null && type.Assembly != typeof(Element).Assembly; type = type.BaseType)
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                if (typeof(Element).IsAssignableFrom(field.FieldType) && !field.Name.Contains('<') && field.GetValue(element) is Element named && !names.ContainsKey(named))
                    names[named] = field.Name;
    }

    void Walk(Element element, int depth, StringBuilder text, object item, Element itemsView)
    {
        if (element is VisualElement visual && !visual.IsVisible) return;
        PlatformViews.Realize(element);
        if (element is ScrollView scroll && scrolls.Add(scroll)) scroll.ScrollToRequested += ScrollDone;
        CollectNames(element);
        var line = Describe(element, item != null);
        if (line != null)
        {
            text.Append(' ', depth * 2).AppendLine(line);
            shown.Add((element, line, item, itemsView));
        }
        if (ItemsOf(element) is { } items)
        {
            var index = 0;
            foreach (var each in items)
            {
                var view = ItemView(element, each);
                // a picker shows each item by its display binding (Picker.Items holds those texts)
                var words = element is Picker picker && index < picker.Items.Count ? picker.Items[index] : each?.ToString();
                index++;
                if (view == null) { text.Append(' ', depth * 2 + 2).AppendLine("- " + words); shown.Add((element, words, each, element)); continue; }
                Walk(view, depth + 1, text, each, element);
            }
            return;
        }
        foreach (var child in Children(element))
            Walk(child, depth + 1, text, item, itemsView);
    }

    static IEnumerable<Element> Children(Element element)
    {
        if (element is IVisualTreeElement tree)
            foreach (var child in tree.GetVisualChildren())
                if (child is Element e) yield return e;
        if (element is Microsoft.Maui.Controls.Maps.Map map)   // a map shows its pins, each a tap target
            foreach (var pin in map.Pins) yield return pin;
    }

    static IEnumerable ItemsOf(Element element)
    {
        if (element is Layout) return null; // BindableLayout makes real children
        var property = element.GetType().GetProperty("ItemsSource");
        return property?.GetValue(element) as IEnumerable;
    }

    Element ItemView(Element itemsView, object item)
    {
        if (item == null) return null;
        if (itemViews.TryGetValue((itemsView, item), out var cached)) return cached;
        var template = itemsView.GetType().GetProperty("ItemTemplate")?.GetValue(itemsView) as DataTemplate;
        if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, itemsView);
        if (template?.CreateContent() is not Element view) return null;
        if (view is ViewCell cell) view = cell.View;
        view.BindingContext = item;
        view.Parent = itemsView;
        return itemViews[(itemsView, item)] = view;
    }

    string Describe(Element element, bool inItem)
    {
        var name = NameOf(element);
        var tag = name == null ? "" : " " + name;
        string kind = element.GetType().Name;
        if (PlatformViews.Describe(element, tag) is { } seen) return seen;
        switch (element)
        {
            case Page page:
                return $"== {kind}{tag}{(string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title)}";
            case Label label:
                var words = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                return string.IsNullOrWhiteSpace(words) ? null : $"{words.Trim()}{Mark(element, tag)}";
            case Button button:
                return $"[{button.Text}]{tag}";
            case SearchBar search:
                return $"<search{tag}: {search.Text ?? ""}|{search.Placeholder}>";
            case InputView input:
                return $"<{kind}{tag}: {input.Text ?? ""}|{input.Placeholder}>";
            case CheckBox check:
                return $"[{(check.IsChecked ? "x" : " ")}]{tag}";
            case Switch toggle:
                return $"({(toggle.IsToggled ? "on" : "off")}){tag}";
            case Microsoft.Maui.Controls.Maps.Pin pin:
                return $"[{pin.Label}]{tag}";
        }
        var textProperty = element.GetType().GetProperty("Text", typeof(string)) ?? element.GetType().GetProperty("Label", typeof(string)); // a control's caption
        if (textProperty != null && textProperty.GetValue(element) is string text && !string.IsNullOrWhiteSpace(text))
            return $"{kind}{tag}: {text.Trim()}";
        // A tap target that shows only an icon (the suite's DXButton Icon, an ImageButton, a tapped image or a layout whose one
        // child is an image): its glyph or its image's file name is what the user sees.
        if (IsTappable(element) && Icon(element) is { } icon)
            return $"[{icon}]{tag}";
        if (name != null && IsTappable(element) || inItem && element is Microsoft.Maui.IButton) // a list item's button may show only a colour: by it
            return $"[{kind}{tag}{(element is VisualElement { BackgroundColor: { } colour } && !Children(element).Any() ? " " + colour.ToHex() : "")}]";
        return null;
    }

    /// <summary>The icon font's glyph (a private-use one, which a console cannot show, as \uXXXX) or the image file that the
    /// element shows as its own icon or source, or through its only visible child, an image; else null.</summary>
    static string Icon(Element element)
    {
        var source = element.GetType().GetProperties().FirstOrDefault(p => p.Name is "Icon" or "Source" && p.PropertyType == typeof(ImageSource))?.GetValue(element)
            ?? ((element is Border border ? new[] { border.Content } : Children(element)).Where(c => c is not VisualElement { IsVisible: false }).ToList() is [Image only] ? only.Source : null);   // a border's outline shape is no content
        return source switch
        {
            FontImageSource { Glyph: { Length: > 0 } glyph } => string.Concat(glyph.Select(c => c is >= '\uE000' and <= '\uF8FF' ? $"\\u{(int)c:X4}" : c.ToString())),
            FileImageSource { File: { Length: > 0 } file } => file,
            _ => null,
        };
    }

    string Mark(Element element, string tag) => IsTappable(element) ? $" [tap{tag}]" : tag;

    public static bool IsTappable(Element element) =>
        element is View view && (view.GestureRecognizers.OfType<TapGestureRecognizer>().Any() || view.Behaviors.Any(b => b.GetType().GetProperty("Command") != null))
        || element is Button || element is ImageButton || element is Microsoft.Maui.Controls.Maps.Pin || element.GetType().GetEvent("Clicked") != null || element.GetType().GetEvent("Tap") != null;

    /// <summary>The element shown under that x:Name, else the first shown whose text holds the words; with prefer, the first
    /// such that it accepts (a button whose words a title repeats), else the first.</summary>
    public (Element element, object item, Element itemsView) Find(string nameOrText, Func<Element, Element, bool> prefer = null)
    {
        var named = shown.Where(s => NameOf(s.element) == nameOrText).ToList();
        var matches = named.Count > 0 ? named : shown.Where(s => s.text != null && s.text.Contains(nameOrText, StringComparison.OrdinalIgnoreCase)).ToList();
        var (element, _, item, itemsView) = matches.FirstOrDefault(s => prefer?.Invoke(s.element, s.itemsView) == true) is { element: not null } preferred ? preferred : matches.FirstOrDefault();
        return (element, item, itemsView);
    }
}
