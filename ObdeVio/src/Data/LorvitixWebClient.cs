using System.Net.Http.Headers;
using System.Text;

namespace ObdeVio.Data;

/// <summary>
/// The app's one road to its server: JSON posts and plain gets on a base address that a setting
/// (the environment variable OBDEVIO_SERVER) gives; the code names only paths relative to it.
/// </summary>
public class LorvitixWebClient
{
    public const string ServerSetting = "OBDEVIO_SERVER";

    static LorvitixWebClient _client;
    public static LorvitixWebClient Client => _client ??= new LorvitixWebClient(Environment.GetEnvironmentVariable(ServerSetting) ?? "http://127.0.0.1:5080/");

    readonly HttpClient http;

    public LorvitixWebClient(string baseAddress)
    {
        http = new HttpClient { BaseAddress = new Uri(baseAddress.EndsWith('/') ? baseAddress : baseAddress + "/"), Timeout = TimeSpan.FromSeconds(30) };
    }

    /// <summary>Points the app at another server (the host and the tests use it).</summary>
    public static void Reset(string baseAddress) => _client = new LorvitixWebClient(baseAddress);

    static string Relative(string url) => url.TrimStart('/');

    static StringContent Json(string json) => new StringContent(json ?? "", Encoding.UTF8, "application/json");

    public async Task<string> ExecPostCallJson(string url, string json)
    {
        using var response = await http.PostAsync(Relative(url), Json(json));
        return await response.Content.ReadAsStringAsync();
    }

    public async Task<string> ExecPostCallJsonWithResponseStatus(string url, string json)
    {
        using var response = await http.PostAsync(Relative(url), Json(json));
        return response.StatusCode.ToString();
    }

    public async Task<string> ExecGetCall(string url)
    {
        using var response = await http.GetAsync(Relative(url));
        return await response.Content.ReadAsStringAsync();
    }

    public async Task<string> ExecGetCallJson(string url, string token)
    {
        using var request = new HttpRequestMessage(HttpMethod.Get, Relative(url));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        using var response = await http.SendAsync(request);
        return await response.Content.ReadAsStringAsync();
    }
}
