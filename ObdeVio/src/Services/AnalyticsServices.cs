using System.Diagnostics;
using ObdeVio.Models;

namespace ObdeVio.Services;

/// <summary>Reports a handled error; on the device it goes to the crash reporter, here to standard error.</summary>
public class FirebaseCrashlyticsService
{
    public void Log(Exception ex) => Console.Error.WriteLine($"[error] {ex?.GetType().Name}: {ex?.Message}");
    public void Log(Exception ex, string filePath, int lineNumber, string methodName) => Log(ex);
    public void Log(Exception ex, string methodName) => Log(ex);
}

/// <summary>Analytics events: an ad/analytics service, kept only as a trace.</summary>
public class FirebaseAnalyticsService
{
    public void Log(string eventName, IDictionary<string, string> parameters) => Debug.WriteLine($"[analytics] {eventName}");
    public void Log(string eventName, string value, string parameterName) => Debug.WriteLine($"[analytics] {eventName} {parameterName}={value}");
}

/// <summary>App events for the ad network: an ad service, kept only as a trace.</summary>
public class FaceBookAnalyticsService
{
    public Task LogEventAsync(params FacebookAppEvent[] appEvents)
    {
        foreach (var appEvent in appEvents)
            Debug.WriteLine($"[app event] {appEvent?.Name}");
        return Task.CompletedTask;
    }
}
