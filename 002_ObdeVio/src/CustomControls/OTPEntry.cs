namespace ObdeVio.CustomControls;

/// <summary>One digit box of a one-time code.</summary>
public class OTPEntry : BorderlessEntry
{
}
