// The host's console: it starts the app (its KEY=VALUE arguments are the launch intent's extras, as when a
// notification is tapped while the app is closed) and reads a user's actions from standard input, one a line:
// tap NAME|TEXT, type NAME TEXT, back, show, widgets, open URI, intent KEY=VALUE..., quit.
// What the app asks the system to open (a link, a map, the dialler) is printed as it is opened.
using ObdeVio.Host;

var system = new AndroidSystem();
system.Start(Console.WriteLine, Extras(args));
Console.WriteLine(system.Show());
var opened = 0;
string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    var rest = words.Length > 1 ? words[1] : "";
    try
    {
        switch (words[0])
        {
            case "quit": return;
            case "show": system.Settle(); break;   // the app runs on while the user looks
            case "tap": system.Tap(rest); break;
            case "type":
                var parts = rest.Split(' ', 2);
                system.Type(parts[0], parts.Length > 1 ? parts[1] : "");
                break;
            case "back":
                if (!system.Back()) Console.WriteLine("(back left the app)");
                break;
            case "widgets": system.Settle(); Console.Write(system.Widgets()); continue;
            case "open": system.OpenUri(rest); break;
            case "intent": system.DeliverIntent(Extras(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries))); break;
            default: Console.WriteLine("? tap NAME|TEXT, type NAME TEXT, back, show, widgets, open URI, intent KEY=VALUE..., quit"); continue;
        }
    }
    catch (Exception ex)
    {
        Console.WriteLine($"! {ex.Message}");
    }
    lock (Android.App.DeviceServices.Launcher.Opened)
        foreach (var uri in Android.App.DeviceServices.Launcher.Opened.Skip(opened).ToList()) { Console.WriteLine($"-- opened: {uri}"); opened++; }
    Console.WriteLine(system.Show());
}

static Dictionary<string, string> Extras(IEnumerable<string> pairs) => pairs.Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
