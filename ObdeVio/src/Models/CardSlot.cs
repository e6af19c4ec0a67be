namespace ObdeVio.Models;

/// <summary>A button of the stores page's alert: its text and what it runs.</summary>
public class CardSlot
{
    public CardSlot(string text, object param = null)
    {
        Text = text;
        Param = param;
    }

    public string Text { get; }
    public object Param { get; }
}

/// <summary>Where the stores page's alert sits.</summary>
public enum PositionDecimal { Top, Center, Bottom }
