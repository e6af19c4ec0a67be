namespace ObdeVio.CustomControls;

/// <summary>One box of the one-time-password input: a borderless one-digit Entry.</summary>
public class OTPEntry : BorderlessEntry
{
}
