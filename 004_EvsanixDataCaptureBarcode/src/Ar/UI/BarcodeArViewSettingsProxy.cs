/*
 * Wraps a Java settings object for the AR barcode view so managed code can read and change sound,
 * haptic feedback and default camera position. Each accessor calls the matching Java getter or
 * setter through JNI, looking up the method by a name-and-signature key in one static member table
 * shared by all instances. DefaultCameraPosition converts to and from the Android CameraPosition
 * and goes through DefaultCameraPositionProxy. An instance either wraps an existing Java reference
 * or creates a new Java object, and Owner points back to the public settings object.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Extensions.Android;

namespace Evsanix.DataCapture.Barcode.Ar.UI
{
  [global::Android.Runtime.RegisterAttribute("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewSettings", DoNotGenerateAcw = true)]
  internal sealed class BarcodeArViewSettingsProxy : global::Java.Lang.Object, Internals.IBarcodeArViewSettings, IOwnedBy<BarcodeArViewSettings>
  {
    /// <summary>
    /// Set by the BarcodeArViewSettings constructor right after it resolves this proxy, so it
    /// refers to the public object that forwards to this one.
    /// </summary>
    public BarcodeArViewSettings Owner { get; set; }

    public Evsanix.DataCapture.Core.Source.CameraPosition DefaultCameraPosition {
      // Reading makes a JNI call through DefaultCameraPositionProxy and converts the Android
      // CameraPosition it returns to the core type; writing converts first and then calls the Java
      // setter.
      get => Core.Extensions.Android.Extensions.FromNative(DefaultCameraPositionProxy);
      set => DefaultCameraPositionProxy = Core.Extensions.Android.Extensions.ToNative(value);
    }

    internal static nint class_ref
    {
      get
      {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override nint ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Used when a Java reference already exists; transfer tells the base class whether it takes
    /// over that reference or leaves it with the caller.
    /// </summary>
    internal BarcodeArViewSettingsProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    [global::Android.Runtime.Register (".ctor", "()V", "")]
    public unsafe BarcodeArViewSettingsProxy () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means a Java object is already attached to this peer, so returning here
      // avoids creating a second one.
      if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
        return;

      // The new reference is attached to this peer with TransferLocalRef before
      // FinishCreateInstance runs, so the finishing step works on the same object this wrapper now
      // owns.
      global::Java.Interop.JniObjectReference javaReference = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
      base.SetHandle (javaReference.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      _members.InstanceMethods.FinishCreateInstance ("()V", (global::Java.Interop.IJavaPeerable) this, null);
    }

    /// <summary>
    /// Built once for the type from the Java class name; every JNI call below resolves its method
    /// from this table by a "name.signature" key.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewSettings", typeof (BarcodeArViewSettingsProxy));

    public unsafe global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraPosition DefaultCameraPositionProxy {
      [global::Android.Runtime.Register ("getDefaultCameraPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "")]
      get {
        // TransferLocalRef hands the returned local reference to the managed wrapper, which takes
        // it over.
        return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraPosition> (_members.InstanceMethods.InvokeAbstractObjectMethod ("getDefaultCameraPosition.()Lcom/evsanix/datacapture/core/source/CameraPosition;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
      }
      [global::Android.Runtime.Register ("setDefaultCameraPosition", "(Lcom/evsanix/datacapture/core/source/CameraPosition;)V", "")]
      set {
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // A null value is passed as a zero handle, which Java receives as null.
          __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
          _members.InstanceMethods.InvokeAbstractVoidMethod ("setDefaultCameraPosition.(Lcom/evsanix/datacapture/core/source/CameraPosition;)V", this, __args);
        } finally {
          // Keeps value reachable until the Java call returns, so its handle stays valid during
          // the call, even when the call throws.
          global::System.GC.KeepAlive (value);
        }
      }
    }

    public unsafe bool HapticEnabled {
      [global::Android.Runtime.Register ("getHapticEnabled", "()Z", "")]
      get {
        const string __id = "getHapticEnabled.()Z";
        bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
        return __rm;
      }
      [global::Android.Runtime.Register ("setHapticEnabled", "(Z)V", "")]
      set {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod ("setHapticEnabled.(Z)V", this, __args);
      }
    }

    public unsafe bool SoundEnabled {
      [global::Android.Runtime.Register ("getSoundEnabled", "()Z", "")]
      get {
        const string __id = "getSoundEnabled.()Z";
        bool __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
        return __rm;
      }
      [global::Android.Runtime.Register ("setSoundEnabled", "(Z)V", "")]
      set {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        __args [0] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeAbstractVoidMethod ("setSoundEnabled.(Z)V", this, __args);
      }
    }
  }
}
