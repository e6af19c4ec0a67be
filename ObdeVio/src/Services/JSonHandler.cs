using Newtonsoft.Json;

namespace ObdeVio.Services;

/// <summary>The app's JSON: the data contracts go to and come from the server as Newtonsoft writes them.</summary>
public class JSonHandler : Singleton<JSonHandler>
{
    static readonly JsonSerializerSettings settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Include, MissingMemberHandling = MissingMemberHandling.Ignore };

    public string Serialize<T>(T value) => JsonConvert.SerializeObject(value, settings);

    public T Deserialize<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonConvert.DeserializeObject<T>(json, settings);
}
