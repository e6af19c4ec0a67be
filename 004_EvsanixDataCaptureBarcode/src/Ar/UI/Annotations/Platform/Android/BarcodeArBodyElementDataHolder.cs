/*
 * Wraps a Java data holder that carries one annotation body: a background color as an int, a width
 * preset, and a list of row holders. The public constructor builds the Java object from managed
 * values, while the internal one wraps an object that already exists. The getters, the three
 * component methods and Copy all forward to Java methods through _members, converting the row list
 * between a managed IList and a Java list at each crossing. Every call keeps its managed arguments
 * alive until the JNI call returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android;
using Evsanix.DataCapture.Barcode.Extensions.Android;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw binds this type to the existing Java class instead of producing a new one.
    /// </summary>
    [global::Android.Runtime.Register("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArBodyElementDataHolder", DoNotGenerateAcw = true)]
    internal sealed class BarcodeArBodyElementDataHolder : Java.Lang.Object
    {
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers => _members;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java object; transfer says whether this wrapper takes over the given
        /// reference.
        /// </summary>
        internal BarcodeArBodyElementDataHolder(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [global::Android.Runtime.Register(".ctor", "(ILcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;Ljava/util/List;)V", "")]
        public unsafe BarcodeArBodyElementDataHolder(
            int backgroundColor,
            BarcodeArInfoAnnotationWidthPresetProxy width,
            IList<BarcodeArBodyElementRowDataHolder> bodyElements)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The JNI constructor signature is used for both creation steps below, so it must
            // match the Java constructor exactly.
            const string signature = "(ILcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;Ljava/util/List;)V";

            // The base call passes no handle, so a non-zero Handle here means a Java object is
            // already bound to this wrapper. Returning skips creating a second one.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            // Converts the managed list into a Java list local reference. It is deleted in the
            // finally block once the Java constructor has received it, including when construction
            // throws.
            IntPtr nativeBodyElements = global::Android.Runtime.JavaList<BarcodeArBodyElementRowDataHolder>.ToLocalJniHandle(bodyElements);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(backgroundColor);
                // A null width is passed on as a null Java reference; the Java constructor decides
                // whether it accepts that.
                args[1] = new JniArgumentValue(width == null ? IntPtr.Zero : width.Handle);
                args[2] = new JniArgumentValue(nativeBodyElements);
                // StartCreateInstance allocates the Java object, SetHandle binds it to this
                // wrapper, and only then does FinishCreateInstance run the Java constructor. The
                // handle must be set before the last step because that step calls into this
                // already-bound instance.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeBodyElements);
                // KeepAlive prevents the width and list wrappers from being collected, and their
                // handles released, before the JNI calls above have finished with them.
                GC.KeepAlive(width);
                GC.KeepAlive(bodyElements);
            }
        }

        public unsafe int BackgroundColor
        {
            [global::Android.Runtime.Register("getBackgroundColor", "()I", "")]
            get
            {
                // Nonvirtual calls run this Java class's own getter directly, and the value is
                // read fresh from Java on each access.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getBackgroundColor.()I", this, null);
            }
        }

        public unsafe IList<BarcodeArBodyElementRowDataHolder> BodyElements
        {
            [global::Android.Runtime.Register("getBodyElements", "()Ljava/util/List;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getBodyElements.()Ljava/util/List;", this, null);
                // FromJniHandle wraps the returned Java list as an IList and takes ownership of
                // the local reference.
                return global::Android.Runtime.JavaList<BarcodeArBodyElementRowDataHolder>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe BarcodeArInfoAnnotationWidthPresetProxy Width
        {
            [global::Android.Runtime.Register("getWidth", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getWidth.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", this, null);
                // The preset wrapper takes over the returned local reference; a null Java value
                // yields null.
                return GetObject<BarcodeArInfoAnnotationWidthPresetProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Has the same int signature as getBackgroundColor; the result comes straight from the
        /// Java method of this name.
        /// </summary>
        [global::Android.Runtime.Register("component1", "()I", "")]
        public unsafe int Component1()
        {
            return _members.InstanceMethods.InvokeNonvirtualInt32Method("component1.()I", this, null);
        }

        /// <summary>
        /// Has the same return type as getWidth and is forwarded the same way.
        /// </summary>
        [global::Android.Runtime.Register("component2", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
        public unsafe BarcodeArInfoAnnotationWidthPresetProxy Component2()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", this, null);
            return GetObject<BarcodeArInfoAnnotationWidthPresetProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Has the same list type as getBodyElements and is wrapped the same way.
        /// </summary>
        [global::Android.Runtime.Register("component3", "()Ljava/util/List;", "")]
        public unsafe IList<BarcodeArBodyElementRowDataHolder> Component3()
        {
            JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Ljava/util/List;", this, null);
            return global::Android.Runtime.JavaList<BarcodeArBodyElementRowDataHolder>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Passes three values to the Java copy method. Its Java signature returns Object, so the
        /// result here is a plain Java.Lang.Object, and callers that need the holder type must
        /// convert it.
        /// </summary>
        [global::Android.Runtime.Register("copy", "(ILcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;Ljava/util/List;)Ljava/lang/Object;", "")]
        public unsafe Java.Lang.Object Copy(int backgroundColor, BarcodeArInfoAnnotationWidthPresetProxy width, IList<BarcodeArBodyElementRowDataHolder> bodyElements)
        {
            // The Java list built here is deleted in finally after copy returns or throws.
            IntPtr nativeBodyElements = global::Android.Runtime.JavaList<BarcodeArBodyElementRowDataHolder>.ToLocalJniHandle(bodyElements);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(backgroundColor);
                args[1] = new JniArgumentValue(width == null ? IntPtr.Zero : width.Handle);
                args[2] = new JniArgumentValue(nativeBodyElements);
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(ILcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;Ljava/util/List;)Ljava/lang/Object;", this, args);
                return GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeBodyElements);
                GC.KeepAlive(width);
                GC.KeepAlive(bodyElements);
            }
        }

        /// <summary>
        /// Lookup table for this Java class; every constructor and method call above goes through
        /// it.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArBodyElementDataHolder", typeof(BarcodeArBodyElementDataHolder));
    }
}
