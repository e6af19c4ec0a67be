/*
 * Wraps a Java Coordinate2d object so that managed code can read its two integer coordinates
 * through the ICoordinate2d interface. An instance either adopts an existing Java object through
 * the handle constructor, or creates a new Java object from x and y. In both cases X and Y forward
 * to the Java getters over JNI on every read. No value is cached on the managed side, so the Java
 * object is the only source of the coordinates.
 */
using Android.Runtime;
using System;
using Java.Interop;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android
{
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/count/capture/Coordinate2d", DoNotGenerateAcw=true)]
    internal sealed class Coordinate2dProxy : Java.Lang.Object, global::Evsanix.DataCapture.Barcode.Count.Capture.Internals.ICoordinate2d, IOwnedBy<Coordinate2d>
    {
        /// <summary>
        /// The managed Coordinate2d this proxy belongs to, as IOwnedBy requires. Nothing in this
        /// class reads or sets it.
        /// </summary>
        public Coordinate2d Owner { get; set; }

        /// <summary>
        /// JNI handle of the Java Coordinate2d class, shared by all instances through _members.
        /// </summary>
        internal new static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the Java.Lang.Object base this type's member table, so that method lookups resolve
        /// against the Coordinate2d Java class.
        /// </summary>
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Adopts a Java object that already exists, such as one returned from another Java call,
        /// without constructing a new one.
        /// </summary>
        internal Coordinate2dProxy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        static readonly JniPeerMembers _members =  new XAPeerMembers ("com/evsanix/datacapture/barcode/count/capture/Coordinate2d", typeof (Coordinate2dProxy));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/class[@name='Coordinate2d']/constructor[@name='Coordinate2d' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [global::Android.Runtime.Register (".ctor", "(II)V", "")]
        public unsafe Coordinate2dProxy (int x, int y) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If a Java peer is already attached, as happens when the Java side created the object
            // and activated this managed wrapper, no second Java object is made.
            if (((global::Java.Interop.IJavaPeerable) this).PeerReference.IsValid) {
                return;
            }

            const string __id = "(II)V";
            var __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (x);
            __args [1] = new JniArgumentValue (y);
            // Allocates the Java object for the (II)V constructor, with x and y as its two int
            // arguments in that order.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
            // Binds the new object to this wrapper and takes over its local reference; this must
            // happen before the Java constructor runs in the next step.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

#pragma warning disable 0169
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/class[@name='Coordinate2d']/method[@name='getX' and count(parameter)=0]"
        public unsafe int XProxy
        {
            [global::Android.Runtime.Register ("getX", "()I", "")]
            get
            {
                const string __id = "getX.()I";

                // Calls getX on the Java object every time the property is read.
                var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                return __rm;
            }
        }
#pragma warning restore 0169

#pragma warning disable 0169
        // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.count.capture']/class[@name='Coordinate2d']/method[@name='getY' and count(parameter)=0]"
        public unsafe int YProxy
        {
            [global::Android.Runtime.Register ("getY", "()I", "")]
            get
            {
                const string __id = "getY.()I";

                var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
                return __rm;
            }
        }
#pragma warning restore 0169

        /// <summary>
        /// These members implement ICoordinate2d; each read goes into Java through the matching
        /// Proxy property.
        /// </summary>
        public int X => XProxy;

        public int Y => YProxy;
    }
}
