/*
 * Turns screen protection on or off and reports whether it is currently enabled.
 */
namespace ObdeVio.Interfaces
{
    public interface IScreenSecurity
    {
        bool IsProtectionEnabled { get; }
        void EnableProtection();
        void DisableProtection();
    }
}
