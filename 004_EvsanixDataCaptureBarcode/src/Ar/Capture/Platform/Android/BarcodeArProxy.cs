/*
 * Managed half of the native BarcodeAr binding. It layers feedback caching, listener bookkeeping
 * and task-based settings application over the raw JNI members of the other partial. Session
 * updates reach callers by two routes. Each IBarcodeArListener gets its own redirector, tracked in
 * a dictionary. All SessionUpdated handlers share one lazily created implementor. Both wrappers
 * capture Owner at creation, so Owner must be set before either route is used.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Ar.Feedback;
using Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Capture.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/capture/BarcodeAr", DoNotGenerateAcw=true)]
    internal sealed partial class BarcodeArProxy : global::Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Ar.Capture.Internals.IBarcodeAr, IOwnedBy<BarcodeAr>
    {
        /// <summary>
        /// Maps each user listener to the Java-side wrapper registered for it, so RemoveListener
        /// can pass the very same Java object back. Keys use the listener's own equality.
        /// </summary>
        private readonly Dictionary<IBarcodeArListener, IBarcodeArListenerProxy> listeners =
        new Dictionary<IBarcodeArListener, IBarcodeArListenerProxy>();

        public BarcodeAr Owner { get; set; }

        private BarcodeArFeedback feedback;

        public BarcodeArFeedback Feedback
        {
            get
            {
                // The first read wraps the native feedback object and caches that wrapper. Later
                // reads return the cache without another JNI call.
                return feedback ??= new BarcodeArFeedback(FeedbackProxy);
            }
            set
            {
                // The value must be non-null and its Implementation must be a
                // BarcodeArFeedbackProxy, or the cast throws. The native setter runs before the
                // cache is updated, so a throwing setter leaves the old cached wrapper in place.
                FeedbackProxy = (BarcodeArFeedbackProxy)value.Implementation;
                feedback = value;
            }
        }

        public static BarcodeArProxy CreateProxy(DataCaptureContext context, BarcodeArSettings settings)
        {
            var contextWrapper = (DataCaptureContextProxy)context.Implementation;
            var settingsWrapper = (BarcodeArSettingsProxy)settings.Implementation;
            return new BarcodeArProxy(contextWrapper, settingsWrapper);
        }

        public Task ApplySettingsAsync(BarcodeArSettings settings)
        {
            var tcs = new TaskCompletionSource<bool>();
            // The task completes only when the native side runs the Runnable. If it never runs it,
            // the returned task never finishes.
            ApplySettingsProxy((BarcodeArSettingsProxy)settings.Implementation, new Java.Lang.Runnable(() => tcs.SetResult(true)));
            return tcs.Task;
        }

        public void AddListener(IBarcodeArListener listener)
        {
            // Adding the same listener twice reuses its wrapper, but AddListenerProxy is still
            // called again with that wrapper.
            if (!listeners.TryGetValue(listener, out var proxy))
            {
                proxy = new BarcodeArListenerRedirector(listener, Owner);
                listeners[listener] = proxy;
            }
            AddListenerProxy(proxy);
        }

        public void RemoveListener(IBarcodeArListener listener)
        {
            if (listeners.TryGetValue(listener, out var proxy))
            {
                // A listener that was never added is ignored. The native side is unregistered
                // before the dictionary entry is dropped.
                RemoveListenerProxy(proxy);
                listeners.Remove(listener);
            }
        }

        private BarcodeArListenerImplementor implementorBarcodeCheckListener;

        public event EventHandler<BarcodeArEventArgs> SessionUpdated
        {
            add
            {
                // EventHelper receives the factory and AddListenerProxy for the shared implementor
                // field, plus a lambda that attaches this handler to it.
                EventHelper.AddEventHandler<IBarcodeArListenerProxy, BarcodeArListenerImplementor>(
                    ref implementorBarcodeCheckListener,
                    CreateBarcodeCheckListenerImplementor,
                    AddListenerProxy,
                    h => h.OnSessionUpdatedHandler += value
                );
            }

            remove
            {
                // EventHelper receives IsEmpty and RemoveListenerProxy alongside the detach
                // lambda, so the shared implementor can be unregistered once its last handler is
                // gone.
                EventHelper.RemoveEventHandler<IBarcodeArListenerProxy, BarcodeArListenerImplementor>(
                    ref implementorBarcodeCheckListener,
                    BarcodeArListenerImplementor.IsEmpty,
                    RemoveListenerProxy,
                    h => h.OnSessionUpdatedHandler -= value
                );
            }
        }

        private BarcodeArListenerImplementor CreateBarcodeCheckListenerImplementor()
        {
            return new BarcodeArListenerImplementor(Owner);
        }
    }
}
