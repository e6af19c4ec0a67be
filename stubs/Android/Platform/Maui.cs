// Stand-in for the Android-only members of MAUI: MauiApplication (builds the MauiApp when Android
// creates the application) and MauiAppCompatActivity (creates the app's window when Android creates
// the activity). There is no renderer: the window gets a handler that only carries the MauiContext.
using System;
using Android.Runtime;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui
{
    public abstract class MauiApplication : Android.App.Application, IPlatformApplication
    {
        protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) : base(handle, ownership) { }

        protected abstract MauiApp CreateMauiApp();

        public static new MauiApplication Current { get; private set; }
        public IServiceProvider Services { get; protected set; }
        public IApplication Application { get; protected set; }

        public override void OnCreate()
        {
            Current = this;
            Android.App.Application.Context = this;
            Android.App.DeviceServices.Install();
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            IPlatformApplication.Current = this;
            Application = Services.GetRequiredService<IApplication>();
            base.OnCreate();
        }
    }

    public class MauiAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        public IWindow MauiWindow { get; private set; }
        public IMauiContext MauiContext { get; private set; }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var platformApp = IPlatformApplication.Current;
            MauiContext = new MauiContext(new PlatformServiceProvider(platformApp.Services));
            MauiWindow = platformApp.Application.CreateWindow(new ActivationState(MauiContext));
            var handler = new WindowHostHandler();
            handler.SetMauiContext(MauiContext);
            ((Microsoft.Maui.Controls.Window)MauiWindow).Handler = handler;
            MauiWindow.Created();
            MauiWindow.Activated();
        }

        protected override void OnResume() { base.OnResume(); MauiWindow?.Resumed(); }
        protected override void OnPause() { base.OnPause(); MauiWindow?.Stopped(); }

        /// <summary>Back goes to the window's page (the shell and its pages decide); false when nothing took it.</summary>
        public bool SendBackPressed() => ((Microsoft.Maui.Controls.Window)MauiWindow).Page?.SendBackButtonPressed() ?? false;

        /// <summary>The app's services, plus what the platform provides to its views (the animation ticker).</summary>
        sealed class PlatformServiceProvider(IServiceProvider services) : IServiceProvider
        {
            readonly IAnimationManager animationManager = new AnimationManager(new LooperTicker());
            public object GetService(Type serviceType) => serviceType == typeof(IAnimationManager) ? animationManager : services.GetService(serviceType);
        }

        /// <summary>The frame clock of the UI thread: while animations run, each frame is a message on the main looper.</summary>
        sealed class LooperTicker : Ticker
        {
            System.Threading.Timer timer;
            public override bool IsRunning => timer != null;
            public override void Start() => timer ??= new System.Threading.Timer(_ => Android.OS.MainLooper.Post(() => { if (timer != null) Fire?.Invoke(); }), null, 0, 1000 / MaxFps);
            public override void Stop() { timer?.Dispose(); timer = null; }
        }

        sealed class WindowHostHandler : Microsoft.Maui.Handlers.ElementHandler<IWindow, object>
        {
            public WindowHostHandler() : base(new PropertyMapper<IWindow, WindowHostHandler>()) { }
            protected override object CreatePlatformElement() => new object();
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity { }
}

namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : Android.App.Activity { }
}
