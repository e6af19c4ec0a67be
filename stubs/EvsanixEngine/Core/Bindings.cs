// Stand-in for the engine's Java SDK types (the core's Java binding layer) that the SDK's own binding
// files name but no part holds: declarations only, with the members the callers use; the Java side
// they describe is the engine, which this process does not have.
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Init
{
    /// <summary>The engine's native-library loader, as LibraryLoaderInternal extends it.</summary>
    public partial interface ILibraryLoader : IJavaObject, IJavaPeerable
    {
        System.Collections.Generic.IDictionary<string, LoadMethod> LoadedLibs { get; }
        bool WorkaroundApplied { get; }
        string BuildLogs();
        void ClearLogs();
    }
}
