namespace ObdeVio.CustomControls;

/// <summary>An entry drawn without its own underline; the border around it is the page's.</summary>
public class BorderlessEntry : Entry
{
}
