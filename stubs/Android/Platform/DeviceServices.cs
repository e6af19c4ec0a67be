// Stand-in for the Android implementations of MAUI's device services, which plain net10.0 leaves
// unimplemented: preferences kept in a file, secure storage kept in another beside it, an online connection, the device (a phone, or a tablet
// when OBDEVIO_DEVICE=tablet), the app's package, a vibrator, a launcher that records what it opens (links,
// maps, the dialler, the app's settings), the device's location (OBDEVIO_LOCATION=lat,lon) and the runtime permissions (granted as
// the app's manifest asks for them).
// They are installed through MAUI's own SetDefault/SetCurrent hooks; Permissions has none (see DevicePermissions).
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;
using HarmonyLib;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;

namespace Android.App
{
    public static class DeviceServices
    {
        /// <summary>Where the preferences file lives (OBDEVIO_PREFERENCES, else the temp folder).</summary>
        public static string PreferencesPath =>
            Environment.GetEnvironmentVariable("OBDEVIO_PREFERENCES") ?? Path.Combine(Path.GetTempPath(), "obdevio-preferences.json");

        /// <summary>Where the secure storage's file lives: beside the preferences file.</summary>
        public static string SecureStoragePath => Path.ChangeExtension(PreferencesPath, ".secure.json");

        public static FilePreferences Preferences { get; private set; }
        public static RecordingLauncher Launcher { get; } = new RecordingLauncher();

        public static void Install()
        {
            Preferences = new FilePreferences(PreferencesPath);
            Hook(typeof(Microsoft.Maui.Storage.Preferences), "SetDefault", Preferences);
            Hook(typeof(SecureStorage), "SetDefault", new FileSecureStorage(SecureStoragePath));
            Hook(typeof(Connectivity), "SetCurrent", new OnlineConnectivity());
            Hook(typeof(DeviceInfo), "SetCurrent", new AndroidDeviceInfo());
            Hook(typeof(AppInfo), "SetCurrent", new PackageAppInfo());
            Hook(typeof(Microsoft.Maui.ApplicationModel.Launcher), "SetDefault", Launcher);
            Hook(typeof(Microsoft.Maui.ApplicationModel.Browser), "SetDefault", Launcher);
            Hook(typeof(Vibration), "SetDefault", new Vibrator());
            Hook(typeof(Map), "SetDefault", Launcher);
            Hook(typeof(PhoneDialer), "SetDefault", Launcher);
            Hook(typeof(Geolocation), "SetDefault", new DeviceGeolocation());
            DevicePermissions.Install();
        }

        static void Hook(Type owner, string method, object implementation) =>
            owner.GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)!.Invoke(null, new[] { implementation });
    }

    public sealed class FilePreferences : IPreferences
    {
        readonly string path;
        readonly Dictionary<string, string> values;

        public FilePreferences(string path)
        {
            this.path = path;
            values = File.Exists(path) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(path)) ?? new() : new();
        }

        static string Key(string key, string sharedName) => string.IsNullOrEmpty(sharedName) ? key : sharedName + "/" + key;

        void Save() => File.WriteAllText(path, JsonConvert.SerializeObject(values));

        public bool ContainsKey(string key, string sharedName = null) { lock (values) return values.ContainsKey(Key(key, sharedName)); }
        public void Remove(string key, string sharedName = null) { lock (values) { values.Remove(Key(key, sharedName)); Save(); } }
        public void Clear(string sharedName = null) { lock (values) { values.Clear(); Save(); } }

        public void Set<T>(string key, T value, string sharedName = null)
        {
            lock (values)
            {
                if (value == null) values.Remove(Key(key, sharedName));
                else values[Key(key, sharedName)] = JsonConvert.SerializeObject(value);
                Save();
            }
        }

        public T Get<T>(string key, T defaultValue, string sharedName = null)
        {
            lock (values)
                return values.TryGetValue(Key(key, sharedName), out var json) ? JsonConvert.DeserializeObject<T>(json) : defaultValue;
        }
    }

    /// <summary>The device's secure storage: its values in a file of their own, apart from the preferences (as Android
    /// keeps them apart, encrypted).</summary>
    sealed class FileSecureStorage : ISecureStorage
    {
        readonly FilePreferences values;

        public FileSecureStorage(string path) => values = new FilePreferences(path);

        public Task<string> GetAsync(string key) => Task.FromResult(values.Get<string>(key, null));
        public Task SetAsync(string key, string value) { values.Set(key, value); return Task.CompletedTask; }
        public bool Remove(string key) { var kept = values.ContainsKey(key); values.Remove(key); return kept; }
        public void RemoveAll() => values.Clear();
    }

    sealed class OnlineConnectivity : IConnectivity
    {
        public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
        public NetworkAccess NetworkAccess => NetworkAccess.Internet;
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged { add { } remove { } }
    }

    sealed class AndroidDeviceInfo : IDeviceInfo
    {
        public string Model => "Android";
        public string Manufacturer => "Generic";
        public string Name => "device";
        public string VersionString => "14";
        public Version Version => new Version(14, 0);
        public DevicePlatform Platform => DevicePlatform.Android;
        public DeviceIdiom Idiom => string.Equals(Environment.GetEnvironmentVariable("OBDEVIO_DEVICE"), "tablet", StringComparison.OrdinalIgnoreCase) ? DeviceIdiom.Tablet : DeviceIdiom.Phone;
        public DeviceType DeviceType => DeviceType.Virtual;
    }

    /// <summary>The device's vibrator: it has one; a buzz is felt, not seen.</summary>
    sealed class Vibrator : IVibration
    {
        public bool IsSupported => true;
        public void Vibrate() { }
        public void Vibrate(TimeSpan duration) { }
        public void Cancel() { }
    }

    sealed class PackageAppInfo : IAppInfo
    {
        public string PackageName => "zendazo.mobile.lorvitix";
        public string Name => "ObdeVio";
        public string VersionString => "1.0";
        public Version Version => new Version(1, 0);
        public string BuildString => "1";
        public void ShowSettingsUI() => DeviceServices.Launcher.OpenAsync(new Uri("package:" + PackageName));   // Android's app details settings for the package
        public AppTheme RequestedTheme => AppTheme.Light;
        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    }

    /// <summary>The device's position: OBDEVIO_LOCATION=lat,lon, else the centre of Athens.</summary>
    sealed class DeviceGeolocation : IGeolocation
    {
        static Location Here()
        {
            var parts = (Environment.GetEnvironmentVariable("OBDEVIO_LOCATION") ?? "37.9838,23.7275").Split(',');
            return new Location(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture), DateTimeOffset.Now);
        }

        public Task<Location> GetLastKnownLocationAsync() => Task.FromResult(Here());
        public Task<Location> GetLocationAsync(GeolocationRequest request, CancellationToken cancelToken) => Task.FromResult(Here());
        public bool IsListeningForeground => false;
        public bool IsEnabled => true;
        public event EventHandler<GeolocationLocationChangedEventArgs> LocationChanged { add { } remove { } }
        public event EventHandler<GeolocationListeningFailedEventArgs> ListeningFailed { add { } remove { } }
        public Task<bool> StartListeningForegroundAsync(GeolocationListeningRequest request) => Task.FromResult(false);
        public void StopListeningForeground() { }
    }

    /// <summary>The runtime permissions: the device grants what the app's manifest (AndroidManifest.xml, beside the app
    /// as in its package) asks for, and a request is answered the same. MAUI's Permissions offers no SetDefault hook
    /// (each permission's platform base class answers), so that base class's two answers are patched (Lib.Harmony).</summary>
    static class DevicePermissions
    {
        /// <summary>The Android permission behind each MAUI permission that the app checks.</summary>
        static readonly Dictionary<Type, string> AndroidNames = new() { [typeof(Permissions.Camera)] = "android.permission.CAMERA" };

        static HashSet<string> declared;

        public static void Install()
        {
            if (declared != null) return;
            XNamespace android = "http://schemas.android.com/apk/res/android";
            declared = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "AndroidManifest.xml")).Root
                .Elements("uses-permission").Select(p => (string)p.Attribute(android + "name")).ToHashSet();
            var answer = new HarmonyMethod(typeof(DevicePermissions).GetMethod(nameof(Answer), BindingFlags.Static | BindingFlags.NonPublic));
            var harmony = new Harmony("Android.App.DevicePermissions");
            harmony.Patch(typeof(Permissions.BasePlatformPermission).GetMethod("CheckStatusAsync"), prefix: answer);
            harmony.Patch(typeof(Permissions.BasePlatformPermission).GetMethod("RequestAsync"), prefix: answer);
        }

        /// <summary>Granted when the manifest asks for the permission, else denied (in place of the unimplemented body).</summary>
        static bool Answer(Permissions.BasePlatformPermission __instance, ref Task<PermissionStatus> __result)
        {
            __result = Task.FromResult(AndroidNames.TryGetValue(__instance.GetType(), out var name) && declared.Contains(name) ? PermissionStatus.Granted : PermissionStatus.Denied);
            return false;
        }
    }

    /// <summary>Opens nothing: keeps each address that the app asks the system to open (a map as Android's geo: address,
    /// the dialler as tel:).</summary>
    public sealed class RecordingLauncher : ILauncher, IBrowser, IMap, IPhoneDialer
    {
        public List<string> Opened { get; } = new();
        public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
        public Task<bool> OpenAsync(Uri uri) { lock (Opened) Opened.Add(uri.ToString()); return Task.FromResult(true); }
        public Task<bool> OpenAsync(OpenFileRequest request) { lock (Opened) Opened.Add(request.File?.FullPath); return Task.FromResult(true); }
        public Task<bool> TryOpenAsync(Uri uri) => OpenAsync(uri);
        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => OpenAsync(uri);

        public Task OpenAsync(double latitude, double longitude, MapLaunchOptions options) =>
            OpenAsync(new Uri(FormattableString.Invariant($"geo:{latitude},{longitude}?q={latitude},{longitude}({options?.Name})")));
        public Task OpenAsync(Microsoft.Maui.Devices.Sensors.Placemark placemark, MapLaunchOptions options) =>
            OpenAsync(new Uri("geo:0,0?q=" + Uri.EscapeDataString(string.Join(" ", new[] { placemark.Thoroughfare, placemark.Locality, placemark.PostalCode, placemark.CountryName }.Where(p => !string.IsNullOrEmpty(p))))));
        public async Task<bool> TryOpenAsync(double latitude, double longitude, MapLaunchOptions options) { await OpenAsync(latitude, longitude, options); return true; }
        public async Task<bool> TryOpenAsync(Microsoft.Maui.Devices.Sensors.Placemark placemark, MapLaunchOptions options) { await OpenAsync(placemark, options); return true; }

        public bool IsSupported => true;
        public void Open(string number) => OpenAsync(new Uri("tel:" + number));
    }
}
