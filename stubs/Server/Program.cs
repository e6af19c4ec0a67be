// Stands in for the app's back-end host: starts the server stand-in on 127.0.0.1:$OBDEVIO_PORT (default 5080).
namespace ObdeVio.Server;

public static class Program
{
    public static void Main(string[] args)
    {
        var port = int.TryParse(Environment.GetEnvironmentVariable("OBDEVIO_PORT"), out var p) ? p : 5080;
        var app = ServerApp.Build(port, Environment.GetEnvironmentVariable("OBDEVIO_SEED"));
        Console.WriteLine($"ObdeVio server stand-in on http://127.0.0.1:{port}/");
        app.Run();
    }
}
