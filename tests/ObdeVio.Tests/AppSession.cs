// Test helper: starts the server stand-in on a free port, points the app's setting at it, and starts
// the app as the host does (stubs/Host's AndroidSystem), with its own preferences file.
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using ObdeVio.Host;
using ObdeVio.Server;

namespace ObdeVio.Tests;

public sealed class AppSession : IDisposable
{
    readonly WebApplication server;
    readonly string preferences = Path.Combine(Path.GetTempPath(), $"obdevio-test-{Guid.NewGuid():N}.json");

    public AndroidSystem System { get; } = new AndroidSystem();
    public string ServerAddress { get; }

    /// <summary>Starts the server; with start, the app too. Preferences set before the start are what the device kept.</summary>
    public AppSession(bool start = true, Action<Android.App.FilePreferences> kept = null)
    {
        var port = FreePort();
        server = ServerApp.Build(port);
        server.StartAsync().GetAwaiter().GetResult();
        ServerAddress = $"http://127.0.0.1:{port}/";
        Environment.SetEnvironmentVariable(Data.LorvitixWebClient.ServerSetting, ServerAddress);
        Environment.SetEnvironmentVariable("OBDEVIO_PREFERENCES", preferences);
        Data.LorvitixWebClient.Reset(ServerAddress);
        if (kept != null) kept(new Android.App.FilePreferences(preferences));
        if (start) System.Start();
    }

    /// <summary>Waits, pumping the main thread, until the page on top is of type T.</summary>
    public T WaitForPage<T>() where T : class
    {
        Assert.True(System.WaitFor(() => System.Top is T), $"expected {typeof(T).Name}, showing {System.Top?.GetType().Name}");
        return (T)(object)System.Top;
    }

    public void Dispose()
    {
        server.StopAsync().GetAwaiter().GetResult();
        File.Delete(preferences);
    }

    static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
