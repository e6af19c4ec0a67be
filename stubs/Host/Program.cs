// The host's console: it starts the app and reads a user's actions from standard input, one a line:
// tap NAME|TEXT, type NAME TEXT, back, show, open URI, intent KEY=VALUE..., quit.
using ObdeVio.Host;

var system = new AndroidSystem();
system.Start(Console.WriteLine);
Console.WriteLine(system.Show());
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
            case "open": system.OpenUri(rest); break;
            case "intent":
                system.DeliverIntent(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : ""));
                break;
            default: Console.WriteLine("? tap NAME|TEXT, type NAME TEXT, back, show, open URI, intent KEY=VALUE..., quit"); continue;
        }
    }
    catch (Exception ex)
    {
        Console.WriteLine($"! {ex.Message}");
    }
    Console.WriteLine(system.Show());
}
