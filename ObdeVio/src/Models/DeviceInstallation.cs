namespace ObdeVio.ModelsForPushNot;

/// <summary>The device's registration for push messages: its id, platform, push channel and tags.</summary>
public class DeviceInstallation
{
    public string InstallationId { get; set; }
    public string Platform { get; set; }
    public string PushChannel { get; set; }
    public List<string> Tags { get; set; } = new List<string>();
}
