// Stand-in for the Google Play services, Firebase and ad-id bindings that the app calls: a device
// without Play services (so no messaging token), and no advertising id. Plain: nothing leaves the device.
using System;
using System.Runtime.CompilerServices;
using Android.Content;

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();
        /// <summary>
        /// Always ServiceMissing; the real call reports the device's status.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.ServiceMissing;
    }
}

namespace Android.Gms.Tasks
{
    public partial interface IOnSuccessListener : Android.Runtime.IJavaObject
    {
        void OnSuccess(Java.Lang.Object result);
    }

    public partial interface IOnFailureListener : Android.Runtime.IJavaObject
    {
        void OnFailure(Java.Lang.Exception e);
    }

    /// <summary>A Play services task; without Play services it never succeeds.</summary>
    public partial class Task : Java.Lang.Object
    {
        public bool IsSuccessful => false;
        public Java.Lang.Object Result => null;
        /// <summary>
        /// Listeners are dropped, never called; Play services calls them when the task completes.
        /// </summary>
        public Task AddOnSuccessListener(IOnSuccessListener listener) => this;
        public Task AddOnFailureListener(IOnFailureListener listener) => this;
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        /// <summary>
        /// Completes at once with the null Result instead of waiting for the task.
        /// </summary>
        public static TaskAwaiter<Java.Lang.Object> GetAwaiter(this Android.Gms.Tasks.Task task) =>
            System.Threading.Tasks.Task.FromResult(task.Result).GetAwaiter();
    }
}

namespace Firebase
{
    public partial class FirebaseApp : Java.Lang.Object
    {
        public static FirebaseApp InitializeApp(Context context) => new FirebaseApp();
    }
}

namespace Firebase.Messaging
{
    public partial class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        public Android.Gms.Tasks.Task GetToken() => new Android.Gms.Tasks.Task();
    }
}

namespace Google.Ads.Identifier
{
    public static partial class AdvertisingIdClient
    {
        public sealed class Info : Java.Lang.Object
        {
            public string Id => null;
            public bool IsLimitAdTrackingEnabled => true;
        }

        public static Info GetAdvertisingIdInfo(Context context) => new Info();
    }
}
