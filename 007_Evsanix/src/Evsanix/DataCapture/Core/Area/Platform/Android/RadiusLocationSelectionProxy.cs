/*
 * Managed peer for the Java RadiusLocationSelection, serving as the platform implementation behind
 * the public RadiusLocationSelection. It either wraps an existing Java reference or constructs a
 * new Java object from a platform FloatWithUnit radius. It reaches the Java getRadius and toJson
 * methods through a static member cache keyed by the Java class name. Radius converts the platform
 * value back to the managed FloatWithUnit on each read, and Owner holds the managed wrapper.
 */
using System;
using Java.Interop;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.Extensions;

namespace Evsanix.DataCapture.Core.Area.Platform.Android;

[global::Android.Runtime.Register ("com/evsanix/datacapture/core/area/RadiusLocationSelection", DoNotGenerateAcw=true)]
internal sealed class RadiusLocationSelectionProxy : global::Java.Lang.Object, global::Evsanix.DataCapture.Core.Area.Internals.IRadiusLocationSelection, global::Evsanix.DataCapture.Common.Internals.IOwnedBy<global::Evsanix.DataCapture.Core.Area.RadiusLocationSelection>, global::System.IDisposable, global::Evsanix.DataCapture.Core.Area.Platform.Android.ILocationSelectionProxy, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    /// <summary>
    /// JNI class handle from the member cache declared near the end of the class.
    /// </summary>
    internal static IntPtr class_ref {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
        get {
            return _members;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
        get {
            return _members.JniPeerType.PeerReference.Handle;
        }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
        get {
            return _members.ManagedPeerType;
        }
    }

    /// <summary>
    /// Wraps a Java reference that already exists. Ownership of that reference follows transfer.
    /// </summary>
    internal RadiusLocationSelectionProxy (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) { }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RadiusLocationSelection']/constructor[@name='RadiusLocationSelection' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.common.geometry.FloatWithUnit']]"
    [global::Android.Runtime.RegisterAttribute (".ctor", "(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", "")]
    public unsafe RadiusLocationSelectionProxy (global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit? radius) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
    {
        // Handle is non-zero here only when the runtime has already bound this instance to a Java
        // object, since the base constructor was given IntPtr.Zero. In that case a second Java
        // instance is not created.
        if (Handle != IntPtr.Zero)
            return;

        try {
            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue ((radius == null) ? IntPtr.Zero : ((global::Java.Lang.Object) radius).Handle);
            // Construction happens in three steps. StartCreateInstance allocates the Java object,
            // and SetHandle with TransferLocalRef makes this wrapper the owner of the returned
            // local reference. FinishCreateInstance then runs the Java constructor with the
            // radius, so the managed peer is already attached when that constructor body runs.
            var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", ((object) this).GetType (), __args);
            SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;)V", this, __args);
        } finally {
            // Keeps radius alive until the Java constructor has consumed its handle.
            global::System.GC.KeepAlive (radius);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RadiusLocationSelection']/method[@name='getRadius' and count(parameter)=0]"
    public unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit RadiusProxy {
        [global::Android.Runtime.RegisterAttribute ("getRadius", "()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;", "")]
        get {
            // Every read makes a JNI call; no value is kept on the managed side.
            const string __id = "getRadius.()Lcom/evsanix/datacapture/core/common/geometry/FloatWithUnit;";
            var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
            // TransferLocalRef gives the returned local reference to the new wrapper, which then
            // releases it. A null result passes the null-forgiving operator unchecked.
            return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.area']/class[@name='RadiusLocationSelection']/method[@name='toJson' and count(parameter)=0]"
    [global::Android.Runtime.RegisterAttribute ("toJson", "()Ljava/lang/String;", "")]
    public unsafe string ToJson ()
    {
        const string __id = "toJson.()Ljava/lang/String;";
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
        // GetString copies the Java string into a .NET string and releases the local reference.
        return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
    }

    /// <summary>
    /// Member cache for the Java class. The constructor and both method calls above resolve through
    /// it.
    /// </summary>
    static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/evsanix/datacapture/core/area/RadiusLocationSelection", typeof (RadiusLocationSelectionProxy));
    public RadiusLocationSelection Owner { get; set; }
    public PlatformSafeWrapper<ILocationSelection> GetPlatformSafeWrapper() => new(this);

    /// <summary>
    /// Goes through RadiusProxy, so each read makes a JNI call and converts the result with
    /// FromNative.
    /// </summary>
    public global::Evsanix.DataCapture.Core.Common.Geometry.FloatWithUnit Radius => global::Evsanix.DataCapture.Core.Extensions.Android.Extensions.FromNative (RadiusProxy)!;
}
