namespace ObdeVio.CustomControls;

/// <summary>An Entry drawn without its underline (the app's styles set its font).</summary>
public class BorderlessEntry : Entry
{
}
