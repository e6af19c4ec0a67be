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
        FreshProcess();
        if (start) System.Start();
    }

    /// <summary>The loyalty card (JSON) as the device's secure storage kept it; call it from kept.</summary>
    public static void KeepCard(string json) => new Android.App.FilePreferences(Android.App.DeviceServices.SecureStoragePath).Set("BririLorForPoints", json);

    /// <summary>Waits, pumping the main thread, until the page on top is of type T.</summary>
    public T WaitForPage<T>() where T : class
    {
        Assert.True(System.WaitFor(() => System.Top is T), $"expected {typeof(T).Name}, showing {System.Top?.GetType().Name}");
        return (T)(object)System.Top;
    }

    public void Dispose()
    {
        // Let the app finish what it started (as a process would before it is killed), then close what it left open.
        if (System.Application != null) Android.OS.MainLooper.RunUntilIdle(TimeSpan.FromMilliseconds(1500), TimeSpan.FromSeconds(10));
        CloseOverlays();
        // The test thread is the app's main thread now: stop the server off it.
        Task.Run(async () => { await server.StopAsync(); await server.DisposeAsync(); }).GetAwaiter().GetResult();   // disposed: its config file watcher (an inotify instance) closes
        File.Delete(preferences);
        File.Delete(Android.App.DeviceServices.SecureStoragePath);   // the secure storage's, beside it
    }

    /// <summary>Each session is a new start of the app: its static state as a new process has it, no popup left open.</summary>
    static void FreshProcess()
    {
        foreach (var type in typeof(Data.AppConstants).Assembly.GetTypes())
        {
            var fields = type.GetFields(global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            if (type.ContainsGenericParameters || fields.Any(f => f.FieldType == typeof(Microsoft.Maui.Controls.BindableProperty))) continue;
            foreach (var field in fields.Where(f => !f.IsLiteral && !f.IsInitOnly))   // what no initializer sets starts at its default too
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            if (type.TypeInitializer != null) RunAgain(type.TypeInitializer);
        }
        CloseOverlays();
    }

    /// <summary>Runs a type's initializer again (reflection's Invoke runs it only the first time).</summary>
    static void RunAgain(global::System.Reflection.ConstructorInfo initializer)
    {
        var method = new global::System.Reflection.Emit.DynamicMethod("init", null, Type.EmptyTypes, initializer.Module, true);
        var il = method.GetILGenerator();
        il.Emit(global::System.Reflection.Emit.OpCodes.Call, initializer);
        il.Emit(global::System.Reflection.Emit.OpCodes.Ret);
        method.Invoke(null, null);
    }

    static void CloseOverlays()
    {
        foreach (var popup in DevExpress.Maui.Controls.DXPopup.OpenPopups.ToList()) popup.IsOpen = false;
        while (Mopups.Services.MopupService.Instance.PopupStack.Count > 0) Mopups.Services.MopupService.Instance.PopAsync(false);
        Data.AppConstants._bottomSheetNavigationService?.ClearBottomSheetStack();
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
