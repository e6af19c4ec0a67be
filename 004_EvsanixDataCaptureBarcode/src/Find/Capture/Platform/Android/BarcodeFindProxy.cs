/*
 * Wraps a native Android barcode-find object so managed code can drive it through JNI calls, and
 * converts each managed wrapper (settings, items, feedback, transformer, listener) to its native
 * proxy before passing it on. Managed listeners and event handlers are turned into native listener
 * objects that are registered and unregistered on the native instance. Every native call is
 * dispatched through one shared JniPeerMembers table keyed by "name.signature" strings, and
 * objects passed in are kept alive with GC.KeepAlive until the call returns. The managed Owner
 * should be assigned before any event is subscribed, because the shared event listener is created
 * with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture;
using Evsanix.DataCapture.Barcode.Find.Capture.Internals;
using Evsanix.DataCapture.Barcode.Find.Feedback;
using Evsanix.DataCapture.Barcode.Find.Feedback.Internals;
using Evsanix.DataCapture.Barcode.Find.Feedback.Platform.Android;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Capture.Platform.Android;
using Evsanix.DataCapture.Common.Internals;
using EventHelper = Evsanix.DataCapture.Common.Internals.EventHelper;
using Evsanix.DataCapture.Core.Source.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android;

/// <summary>
/// DoNotGenerateAcw binds this type to an existing Java class instead of generating a Java callable
/// wrapper, so every member below reaches that class through JNI.
/// </summary>
[Register("com/evsanix/datacapture/barcode/find/capture/BarcodeFind", DoNotGenerateAcw = true)]
internal sealed class BarcodeFindProxy: Java.Lang.Object,
    IBarcodeFind,
    IOwnedBy<BarcodeFind>,
    IDataCaptureModeProxy
{
    /// <summary>
    /// One native listener serves all three search events; it is created on the first subscription
    /// and shared through this field by every add and remove accessor.
    /// </summary>
    private BarcodeFindListenerImplementor? implementorBarcodeFindListener;
    /// <summary>
    /// Maps each managed listener to the native redirector made for it, so RemoveListener can
    /// unregister the same native object that AddListener registered.
    /// </summary>
    private readonly Dictionary<IBarcodeFindListener, IBarcodeFindListenerProxy> listeners = new Dictionary<IBarcodeFindListener, IBarcodeFindListenerProxy>();
    /// <summary>
    /// Holds the redirector from the last SetTransformer call; each call replaces it.
    /// </summary>
    private BarcodeFindTransformerRedirector? transformerRedirector;
    /// <summary>
    /// Cached managed wrapper returned by Feedback; null until first read or first assignment.
    /// </summary>
    private BarcodeFindFeedback? feedback;

    /// <summary>
    /// Passed as the sender source when the shared event listener is created, so it must be set
    /// before the first event subscription.
    /// </summary>
    public BarcodeFind Owner { get; set; } = null!;
    /// <summary>
    /// The managed context recorded through IDataCaptureModeProxy.SetContext; it is separate from
    /// DataCaptureContext below, which queries the native object every time.
    /// </summary>
    public DataCaptureContext? Context { get; private set; }

    public BarcodeFindFeedback Feedback
    {
        get
        {
            // The first read wraps whatever feedback object the native side currently holds, and
            // later reads return the same wrapper.
            if (this.feedback == null)
            {
                this.feedback = new BarcodeFindFeedback(this.FeedbackProxy);
            }
            return this.feedback!;
        }
        set
        {
            // The native object is updated before the cache, so if the cast fails (the value's
            // Implementation is not a BarcodeFindFeedbackProxy) neither side changes.
            this.FeedbackProxy = (BarcodeFindFeedbackProxy)value.Implementation;
            this.feedback = value;
        }
    }

    public event EventHandler? SearchStarted
    {
        add
        {
            // The implementor field is passed by reference so the helper can create it with the
            // factory and register it natively through AddListenerProxy; the last lambda attaches
            // the handler to that shared implementor.
            EventHelper.AddEventHandler<IBarcodeFindListenerProxy, BarcodeFindListenerImplementor>(
                ref this.implementorBarcodeFindListener,
                CreateBarcodeFindListenerImplementor,
                AddListenerProxy,
                h => h.OnSearchStartedHandler += value);
        }
        remove
        {
            // IsEmpty lets the helper decide when the shared implementor has no handlers left, in
            // which case RemoveListenerProxy unregisters it from the native side.
            EventHelper.RemoveEventHandler<IBarcodeFindListenerProxy, BarcodeFindListenerImplementor>(
                ref this.implementorBarcodeFindListener,
                BarcodeFindListenerImplementor.IsEmpty,
                RemoveListenerProxy,
                h => h.OnSearchStartedHandler -= value);
        }
    }
    public event EventHandler<BarcodeFindEventArgs>? SearchPaused
    {
        add
        {
            // Same pattern as SearchStarted, but the handler goes to the paused slot of the shared
            // implementor.
            EventHelper.AddEventHandler<IBarcodeFindListenerProxy, BarcodeFindListenerImplementor>(
                ref this.implementorBarcodeFindListener,
                CreateBarcodeFindListenerImplementor,
                AddListenerProxy,
                h => h.OnSearchPausedHandler += value);
        }
        remove
        {
            EventHelper.RemoveEventHandler<IBarcodeFindListenerProxy, BarcodeFindListenerImplementor>(
                ref this.implementorBarcodeFindListener,
                BarcodeFindListenerImplementor.IsEmpty,
                RemoveListenerProxy,
                h => h.OnSearchPausedHandler -= value);
        }
    }
    /// <summary>
    /// Same pattern as SearchStarted, but the handler goes to the stopped slot of the shared
    /// implementor.
    /// </summary>
    public event EventHandler<BarcodeFindEventArgs>? SearchStopped
    {
        add
        {
            EventHelper.AddEventHandler<IBarcodeFindListenerProxy, BarcodeFindListenerImplementor>(
                ref this.implementorBarcodeFindListener,
                CreateBarcodeFindListenerImplementor,
                AddListenerProxy,
                h => h.OnSearchStoppedHandler += value);
        }
        remove
        {
            EventHelper.RemoveEventHandler<IBarcodeFindListenerProxy, BarcodeFindListenerImplementor>(
                ref this.implementorBarcodeFindListener,
                BarcodeFindListenerImplementor.IsEmpty,
                RemoveListenerProxy,
                h => h.OnSearchStoppedHandler -= value);
        }
    }

    public void AddListener(IBarcodeFindListener listener)
    {
        ArgumentValidation.RequireNotNull(listener, nameof(listener), nameof(AddListener));

        // A new redirector is made only when the listener has no entry or a null one; adding the
        // same listener twice reuses the stored redirector, so the native side is handed the same
        // object again.
        if (!this.listeners.TryGetValue(listener, out var listenerNative) || listenerNative == null)
        {
            listenerNative = new BarcodeFindListenerRedirector(listener);
            this.listeners[listener] = listenerNative;
        }

        // Registration happens on every call, including repeats.
        this.AddListenerProxy(listenerNative);
    }

    public void RemoveListener(IBarcodeFindListener listener)
    {
        // A null or never-added listener is ignored silently instead of throwing.
        if (listener == null || !this.listeners.TryGetValue(listener, out var nativeListener))
        {
            return;
        }

        // The native side is unregistered first, while the redirector is still reachable through
        // the dictionary entry.
        this.RemoveListenerProxy(nativeListener);
        this.listeners.Remove(listener);
    }

    public Task ApplySettingsAsync(BarcodeFindSettings settings)
    {
        // The settings' Implementation must be a BarcodeFindSettingsProxy or the cast throws
        // InvalidCastException; the native call is synchronous, so the returned task is already
        // complete.
        this.ApplySettingsProxy((BarcodeFindSettingsProxy)settings.Implementation);
        return Task.CompletedTask;
    }

    public void SetItemList(ICollection<BarcodeFindItem> items)
    {
        // ToList materialises the mapped proxies so the Java set conversion gets a concrete
        // collection; for example, three items become a three-element list of their proxies.
        this.SetItemListProxy(items.Select(i => (BarcodeFindItemProxy)i.Implementation).ToList());
    }

    public void SetTransformer(IBarcodeFindTransformer transformer)
    {
        // A new redirector is made on every call, and the field keeps a managed reference to the
        // current one.
        this.transformerRedirector = new BarcodeFindTransformerRedirector(transformer);
        this.SetTransformerProxy(this.transformerRedirector);
    }

    void IDataCaptureModeProxy.SetContext(DataCaptureContext? context)
    {
        this.Context = context;
    }

    /// <summary>
    /// Captures Owner at the moment the shared listener is first needed.
    /// </summary>
    private BarcodeFindListenerImplementor CreateBarcodeFindListenerImplementor()
        => new BarcodeFindListenerImplementor(this.Owner);

    /// <summary>
    /// Binds to the Java constructor that takes a settings object; a null settings argument is
    /// passed to Java as null.
    /// </summary>
    [Register(".ctor", "(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;)V", "")]
    public unsafe BarcodeFindProxy(BarcodeFindSettingsProxy settings) : base((global::System.IntPtr)0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
        // A non-zero handle means the Java peer already exists (for example when the runtime
        // activates this type from Java), so no second Java object is created.
        if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
            return;

        try {
            global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
            __args[0] = new global::Java.Interop.JniArgumentValue((settings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) settings).Handle);
            // StartCreateInstance allocates the Java object, SetHandle binds it to this managed
            // peer and takes over the local reference, and FinishCreateInstance runs the Java
            // constructor with the same arguments; this order is what connects the peer before
            // construction ends.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;)V", this, __args);
        } finally {
            // Keeps settings reachable until the constructor has used its handle.
            global::System.GC.KeepAlive (settings);
        }
    }


    /// <summary>
    /// JNI handle of the bound Java class, taken from the shared member table.
    /// </summary>
    internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// Caches method and field IDs for the Java class named here; every "name.signature" id used
    /// below is resolved through it.
    /// </summary>
    private static readonly Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/barcode/find/capture/BarcodeFind", typeof (BarcodeFindProxy));

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override nint ThresholdClass {
        // ThresholdClass and ThresholdType let the binding runtime check whether the runtime type
        // is exactly this type when it chooses how to dispatch calls.
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used by the runtime to wrap an existing Java reference; transfer decides who owns that
    /// reference afterwards.
    /// </summary>
    internal BarcodeFindProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

    public unsafe global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy DataCaptureContext {
		[Register ("getDataCaptureContext", "()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;", "")]
		get {
			const string __id = "getDataCaptureContext.()Lcom/evsanix/datacapture/core/capture/DataCaptureContext;";
			// Reads the context from the native object on every access; the returned local
			// reference is handed to the wrapper, and a Java null comes back as null despite the
			// suppression.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		[Register ("_setDataCaptureContext", "(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V", "")]
		set {
			const string __id = "_setDataCaptureContext.(Lcom/evsanix/datacapture/core/capture/DataCaptureContext;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent to Java as null, which clears the native context.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

    /// <summary>
    /// Primitive booleans go straight through JNI, so there is no object handle to keep alive.
    /// </summary>
    public unsafe bool Enabled {
		[Register ("isEnabled", "()Z", "")]
		get {
			const string __id = "isEnabled.()Z";
			bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			return __rm;
		}
		[Register ("setEnabled", "(Z)V", "")]
		set {
			const string __id = "setEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (value);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}
	}

    public unsafe global::Evsanix.DataCapture.Barcode.Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy FeedbackProxy {
		[Register ("getFeedback", "()Lcom/evsanix/datacapture/barcode/find/feedback/BarcodeFindFeedback;", "")]
		get {
			const string __id = "getFeedback.()Lcom/evsanix/datacapture/barcode/find/feedback/BarcodeFindFeedback;";
			// Nonvirtual dispatch calls the Java class's own getFeedback; Feedback above wraps
			// this result once and caches it.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
		[Register ("setFeedback", "(Lcom/evsanix/datacapture/barcode/find/feedback/BarcodeFindFeedback;)V", "")]
		set {
			const string __id = "setFeedback.(Lcom/evsanix/datacapture/barcode/find/feedback/BarcodeFindFeedback;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The proxy's own handle is sent, and a null value becomes a Java null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (value);
			}
		}
	}

    public static unsafe global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraSettingsProxy RecommendedCameraSettingsProxy {
		[Register ("getRecommendedCameraSettings", "()Lcom/evsanix/datacapture/core/source/CameraSettings;", "")]
		get {
			const string __id = "getRecommendedCameraSettings.()Lcom/evsanix/datacapture/core/source/CameraSettings;";
			// Static call on the Java class with no instance and no arguments; each read fetches a
			// fresh result.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraSettingsProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

    [Register ("_impl", "()Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFind;", "")]
	public unsafe global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture.NativeBarcodeFind _impl ()
	{
		const string __id = "_impl.()Lcom/evsanix/datacapture/barcode/internal/module/find/capture/NativeBarcodeFind;";
		// Returns the internal native object that backs this proxy.
		var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
		return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture.NativeBarcodeFind> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
	}

	[Register ("addListener", "(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindListener;)V", "")]
	public unsafe void AddListenerProxy (global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy? listener)
	{
		const string __id = "addListener.(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Listener proxies are cast to Java.Lang.Object to get their handle; a null listener
			// is passed as a Java null.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (listener);
		}
	}

	[Register ("applySettings", "(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;)V", "")]
	public unsafe void ApplySettingsProxy (global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindSettingsProxy? settings)
	{
		const string __id = "applySettings.(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Called by ApplySettingsAsync after it has unwrapped the managed settings.
			__args [0] = new JniArgumentValue ((settings == null) ? IntPtr.Zero : settings.Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (settings);
		}
	}

	[Register ("pause", "()V", "")]
	public unsafe void Pause ()
	{
		const string __id = "pause.()V";
		// Pause, Start and Stop take no arguments and use virtual dispatch on the Java object.
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	[Register ("removeListener", "(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindListener;)V", "")]
	public unsafe void RemoveListenerProxy (global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy? listener)
	{
		const string __id = "removeListener.(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindListener;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Must receive the same native object given to AddListenerProxy, which is why both the
			// dictionary and the shared implementor field hold on to theirs.
			__args [0] = new JniArgumentValue ((listener == null) ? IntPtr.Zero : ((global::Java.Lang.Object) listener).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (listener);
		}
	}

	[Register ("setItemList", "(Ljava/util/Set;)V", "")]
	public unsafe void SetItemListProxy (global::System.Collections.Generic.ICollection<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>? items)
	{
		const string __id = "setItemList.(Ljava/util/Set;)V";
		// Copies the managed collection into a new Java Set and returns a local reference to it,
		// which is released in the finally block once the call has returned.
		var native_items = global::Android.Runtime.JavaSet<global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy>.ToLocalJniHandle (items);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_items);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// The local reference is deleted even if the Java call throws, so repeated calls do
			// not exhaust the JNI local reference table.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_items);
			global::System.GC.KeepAlive (items);
		}
	}

	[Register ("setTransformer", "(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindTransformer;)V", "")]
	public unsafe void SetTransformerProxy (global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindTransformerProxy? transformer)
	{
		const string __id = "setTransformer.(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindTransformer;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Receives the redirector made in SetTransformer; a null transformer is passed as a
			// Java null.
			__args [0] = new JniArgumentValue ((transformer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transformer).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			global::System.GC.KeepAlive (transformer);
		}
	}

	[Register ("start", "()V", "")]
	public unsafe void Start ()
	{
		const string __id = "start.()V";
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	[Register ("stop", "()V", "")]
	public unsafe void Stop ()
	{
		const string __id = "stop.()V";
		_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
	}

	/// <summary>
	/// Managed binding for a nested Java class that wraps a transformer so the native transformer
	/// type can call it.
	/// </summary>
	[Register ("com/evsanix/datacapture/barcode/find/capture/BarcodeFind$InternalTransformer", DoNotGenerateAcw=true)]
	internal sealed class InternalTransformer : global::Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture.NativeBarcodeFindTransformer {

		/// <summary>
		/// Handle of the nested Java class, read from this type's own member table rather than the
		/// outer one.
		/// </summary>
		internal static new nint class_ref => _members.JniPeerType.PeerReference.Handle;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// Same dispatch check as on the outer type, scoped to the nested class.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java reference.
		/// </summary>
		internal InternalTransformer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindTransformer;)V", "")]
		public unsafe InternalTransformer (global::Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindTransformerProxy? transformer) : base ((global::System.IntPtr)0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// As in the outer constructor, an existing peer skips creating a second Java object.
			if (((global::Java.Lang.Object)this).Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args[0] = new global::Java.Interop.JniArgumentValue ((transformer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transformer).Handle);
				// The same allocate, bind and construct sequence as the outer constructor, using
				// the signature that takes a transformer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindTransformer;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/barcode/find/capture/BarcodeFindTransformer;)V", this, __args);
			} finally {
				// Keeps the transformer reachable until the Java constructor has read its handle.
				global::System.GC.KeepAlive (transformer);
			}
		}

		[Register ("transformBarcodeData", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public override unsafe string? TransformBarcodeData (string? transformBarcodeData)
		{
			// Makes a Java string local reference from the managed input; a null input becomes a
			// null handle.
			nint native_transformBarcodeData = global::Android.Runtime.JNIEnv.NewString (transformBarcodeData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_transformBarcodeData);
				const string __id = "transformBarcodeData.(Ljava/lang/String;)Ljava/lang/String;";
				// Virtual dispatch, so the Java class's own transformBarcodeData runs, and it
				// receives the converted string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The returned local reference is converted to a managed string and released; a
				// Java null result comes back as null.
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The argument's local reference is released whether the call succeeds or throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_transformBarcodeData);
			}
		}

		/// <summary>
		/// Separate member table for the nested class; its method IDs are resolved against the
		/// nested class name, not the outer one.
		/// </summary>
		private static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/find/capture/BarcodeFind$InternalTransformer", typeof (BarcodeFindProxy.InternalTransformer));
	}
}
