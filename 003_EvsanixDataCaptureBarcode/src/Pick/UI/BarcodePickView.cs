/*
 * Camera-backed pick view that forwards lifecycle, listener and event calls to a platform view
 * resolved from Container. An app builds it with a Create overload and places it wherever an
 * Android View is expected through the implicit conversion. The app then drives it with Start,
 * Stop, Freeze and Reset and relays the host's pause, resume and destroy callbacks. Listeners and
 * the finish-button event live on the implementation, and a shared static registry reports
 * hardware-trigger support.
 */
using System;
using System.Threading;
using Android.Views;

using Evsanix.DataCapture.Barcode.Pick.Capture;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    public class BarcodePickView : IDisposable
    {
        /// <summary>
        /// Resolved once, on the first read of HardwareTriggerSupported; ExecutionAndPublication
        /// makes concurrent first reads share that single resolution.
        /// </summary>
        private static readonly Lazy<IBarcodePickViewStatic> StaticRegistry = new Lazy<IBarcodePickViewStatic>(Container.Resolve<IBarcodePickViewStatic>, LazyThreadSafetyMode.ExecutionAndPublication);
        
        private readonly PlatformSafeWrapper<Internals.IBarcodePickView> native;

        private Internals.IBarcodePickView Implementation => native.Implementation;

        /// <summary>
        /// Hands back the implementation object itself rather than a new view, so a BarcodePickView
        /// can be used anywhere an Android View is required.
        /// </summary>
        /// <summary>The layout parameters of the native view this view stands for.</summary>
        public ViewGroup.LayoutParams LayoutParameters { get => ((View)this).LayoutParameters; set => ((View)this).LayoutParameters = value; }

        /// <summary>Places the native view this view stands for.</summary>
        public void Layout(int l, int t, int r, int b) => ((View)this).Layout(l, t, r, b);

        public static implicit operator View(BarcodePickView view)
        {
            if (view == null)
            {
                throw new ArgumentNullException(nameof(view));
            }
            
            // If the resolved implementation is not an Android View, the conversion throws with a
            // message that names the actual type or "null".
            if (view.native.Implementation is not View result)
            {
                throw new InvalidOperationException(
                    $"The underlying implementation ({view.native.Implementation?.GetType()?.Name ?? "null"}) " +
                    $"is not compatible with the expected native View type ({typeof(View).FullName}). " +
                    $"This may indicate a platform configuration issue.");
            }
            
            return result;
        }
        
        private BarcodePickView(ViewGroup parentView, DataCaptureContext dataCaptureContext, Capture.BarcodePick mode, BarcodePickViewSettings settings, CameraSettings? cameraSettings = null)
        {
            // All constructor arguments travel as named entries under the "IBarcodePickView" key.
            // cameraSettings is null when the overload without camera settings is used, and no
            // argument is null-checked here.
            var impl = Container.Resolve<Internals.IBarcodePickView>("IBarcodePickView", new System.Collections.Generic.Dictionary<string, object>
            {
                { "parentView", parentView },
                { "dataCaptureContext", dataCaptureContext },
                { "mode", mode },
                { "settings", settings },
                { "cameraSettings", cameraSettings }
            });
            native = new PlatformSafeWrapper<Internals.IBarcodePickView>(impl);
            native.SetOwner(this);
        }

        public static BarcodePickView Create(ViewGroup parentView, DataCaptureContext dataCaptureContext, Capture.BarcodePick mode, BarcodePickViewSettings settings)
        {
            return new BarcodePickView(parentView, dataCaptureContext, mode, settings);
        }

        public static BarcodePickView Create(ViewGroup parentView, DataCaptureContext dataCaptureContext, Capture.BarcodePick mode, BarcodePickViewSettings settings, CameraSettings cameraSettings)
        {
            return new BarcodePickView(parentView, dataCaptureContext, mode, settings, cameraSettings);
        }
        
        /// <summary>
        /// Static, so it can be queried before any view exists.
        /// </summary>
        public static bool HardwareTriggerSupported => StaticRegistry.Value.HardwareTriggerSupported;

        public void Start()
        {
            Implementation.Start();
        }

        public void Stop()
        {
            Implementation.Stop();
        }

        public void Freeze()
        {
            Implementation.Freeze();
        }

        /// <summary>
        /// OnDestroy, OnResume and OnPause only relay to the implementation; nothing in this class
        /// calls them, so the host must forward its own lifecycle events.
        /// </summary>
        public void OnDestroy()
        {
            Implementation.OnDestroy();
        }

        public void OnResume()
        {
            Implementation.OnResume();
        }

        public void OnPause()
        {
            Implementation.OnPause();
        }

        public void Reset()
        {
            Implementation.Reset();
        }

        /// <summary>
        /// Listeners are registered on the implementation; this class keeps no list of its own.
        /// </summary>
        public void AddActionListener(IBarcodePickActionListener listener)
        {
            Implementation.AddActionListener(listener);
        }

        public void RemoveActionListener(IBarcodePickActionListener listener)
        {
            Implementation.RemoveActionListener(listener);
        }

        public void AddListener(IBarcodePickViewListener listener)
        {
            Implementation.AddListener(listener);
        }

        public void RemoveListener(IBarcodePickViewListener listener)
        {
            Implementation.RemoveListener(listener);
        }
        
        /// <summary>
        /// Handlers are attached to the implementation's event, so subscribing here is the same as
        /// subscribing there.
        /// </summary>
        public event EventHandler<FinishButtonTappedEventArgs> FinishButtonTapped
        {
            add => Implementation.FinishButtonTapped += value;
            remove => Implementation.FinishButtonTapped -= value;
        }
        public void Dispose()
        {
            if (native.HasValue) {
                native.Implementation.Dispose();
            }
        }
    }
}
