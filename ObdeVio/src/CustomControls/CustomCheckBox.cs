namespace ObdeVio.CustomControls;

/// <summary>A CheckBox whose background the page colours (the theme colour pickers of MorePage).</summary>
public class CustomCheckBox : CheckBox
{
}
