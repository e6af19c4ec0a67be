/*
 * Tells PlatformSafeWrapper whether platform implementations may be used in this process.
 */
namespace Evsanix.DataCapture.Common.Internals
{
    public interface IPlatformChecker
    {
        bool IsSupported { get; }
    }
}
