/*
 * Wraps a Java status-icon annotation tied to one barcode and exposes it through the managed
 * IBarcodeArStatusIconAnnotation interface. The managed-facing properties (Icon, TextColor,
 * BackgroundColor, AnnotationTrigger, Barcode) convert between managed types and the matching
 * Proxy properties, which make JNI calls through _members. Apart from the cached icon wrapper and
 * Owner, all state lives on the Java object. CreateProxy builds a new Java annotation from the
 * application context and the barcode's Java wrapper. CreateView and Update forward view creation
 * and the location update to Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.AR.UI.Annotations.Statusicon;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Data.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Internals;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Icon.Internals;
using Evsanix.DataCapture.Core.UI.Icon.Platform.Android;

using AndroidApp = Android.App;
using AndroidGraphics = Android.Graphics;
using AndroidContent = Android.Content;
using AndroidDrawable = Android.Graphics.Drawables;
using AndroidViews = Android.Views;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android
{
    /// <summary>
    /// DoNotGenerateAcw binds this type to the existing Java class. It also implements the managed
    /// annotation interfaces, so one object serves both sides.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArStatusIconAnnotation", DoNotGenerateAcw = true)]
    internal sealed class BarcodeArStatusIconAnnotationProxy :
        Java.Lang.Object,
        IBarcodeArStatusIconAnnotation,
        IOwnedBy<BarcodeArStatusIconAnnotation>,
        IBarcodeArAnnotationProxy
    {
        /// <summary>
        /// Managed icon wrapper, filled on the first Icon read or on each Icon write. Assigning
        /// IconProxy directly does not refresh it.
        /// </summary>
        private EvsanixIcon icon;

        /// <summary>
        /// The managed annotation this proxy backs; it is set from outside and never read within
        /// this class.
        /// </summary>
        public BarcodeArStatusIconAnnotation Owner { get; set; }

        public static BarcodeArStatusIconAnnotationProxy CreateProxy(Data.Barcode barcode)
        {
            // Uses the process-wide application context and casts the barcode's Implementation to
            // BarcodeProxy. A null barcode throws NullReferenceException, and an implementation of
            // any other type throws InvalidCastException.
            return new BarcodeArStatusIconAnnotationProxy(AndroidApp.Application.Context, ((BarcodeProxy)barcode.Implementation));
        }

        /// <summary>
        /// Builds a new managed Barcode around the Java barcode on every read, so two reads return
        /// distinct wrapper objects.
        /// </summary>
        public Data.Barcode Barcode => new Data.Barcode(BarcodeProxy);

        public EvsanixIcon Icon
        {
            // Wraps IconProxy on the first read and returns that same wrapper afterwards.
            get => icon ?? (icon = new EvsanixIcon((IEvsanixIcon)IconProxy));
            set
            {
                // Null is rejected before anything changes.
                ArgumentValidation.RequireNotNull(value, "value", nameof(Icon));
                // The Java icon is set first and the cache is updated only afterwards. If the cast
                // fails because the implementation is not an EvsanixIconProxy, both stay
                // unchanged.
                IconProxy = ((EvsanixIconProxy)value.Implementation);
                icon = value;
            }
        }

        public Color TextColor
        {
            // Colors cross as packed 32-bit ARGB ints. Opaque red is 0xFFFF0000, which as a signed
            // int is -65536; new Color(int) unpacks that value and ToArgb packs it back.
            get => new Color(TextColorProxy);
            set => TextColorProxy = value.ToArgb();
        }

        public BarcodeArAnnotationTrigger AnnotationTrigger
        {
            // FromNative and ToNative map between the managed trigger enum and the Java enum
            // wrapper on every access.
            get => AnnotationTriggerProxy.FromNative();
            set => AnnotationTriggerProxy = value.ToNative();
        }

        public Color BackgroundColor
        {
            get => new Color(BackgroundColorProxy);
            // Uses the same ARGB int round trip as TextColor, through BackgroundColorProxy.
            set => BackgroundColorProxy = value.ToArgb();
        }

        /// <summary>
        /// Raw class handle, for other code that needs to make JNI calls against this Java class
        /// directly.
        /// </summary>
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
        /// Wraps an existing Java annotation; transfer says whether this wrapper takes over the
        /// reference.
        /// </summary>
        internal BarcodeArStatusIconAnnotationProxy(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/data/Barcode;)V", "")]
        public unsafe BarcodeArStatusIconAnnotationProxy(AndroidContent.Context context, BarcodeProxy barcode)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Landroid/content/Context;Lcom/evsanix/datacapture/barcode/data/Barcode;)V";

            // The base call passed no handle, so a non-zero Handle means a Java object is already
            // bound. Returning avoids creating a second one.
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[2];
                // A null context or barcode is passed as a null Java reference. No local
                // references are created here, so finally only needs KeepAlive.
                args[0] = new JniArgumentValue(context == null ? IntPtr.Zero : context.Handle);
                args[1] = new JniArgumentValue(barcode == null ? IntPtr.Zero : barcode.Handle);
                // The Java object is allocated, bound to this wrapper with SetHandle, and only
                // then constructed; FinishCreateInstance needs the handle already set.
                JniObjectReference created = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(created.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                GC.KeepAlive(context);
                GC.KeepAlive(barcode);
            }
        }

        public unsafe BarcodeArStatusIconAnnotationAnchor Anchor
        {
            [Register("getAnchor", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/statusicon/BarcodeArStatusIconAnnotationAnchor;", "")]
            get
            {
                // Anchor is read and written on the Java object with no managed conversion; the
                // wrapper takes over the returned local reference.
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getAnchor.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/statusicon/BarcodeArStatusIconAnnotationAnchor;", this, null);
                return GetObject<BarcodeArStatusIconAnnotationAnchor>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAnchor", "(Lcom/evsanix/datacapture/barcode/ar/ui/annotations/statusicon/BarcodeArStatusIconAnnotationAnchor;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null anchor sets a null Java reference.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setAnchor.(Lcom/evsanix/datacapture/barcode/ar/ui/annotations/statusicon/BarcodeArStatusIconAnnotationAnchor;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe BarcodeArAnnotationTriggerProxy AnnotationTriggerProxy
        {
            [Register("getAnnotationTrigger", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", "")]
            get
            {
                // Trigger calls use InvokeAbstract, which resolves the method on the Java object's
                // runtime class, unlike the nonvirtual calls used by the other properties.
                JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getAnnotationTrigger.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", this, null);
                return GetObject<BarcodeArAnnotationTriggerProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setAnnotationTrigger", "(Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeAbstractVoidMethod("setAnnotationTrigger.(Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        /// <summary>
        /// Raw ARGB int behind BackgroundColor; it is read from and written to Java on each access.
        /// </summary>
        public unsafe int BackgroundColorProxy
        {
            [Register("getBackgroundColor", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getBackgroundColor.()I", this, null);
            }
            [Register("setBackgroundColor", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setBackgroundColor.(I)V", this, args);
            }
        }

        /// <summary>
        /// Read-only: this wrapper offers no setter, so the barcode is whatever the Java object was
        /// constructed with.
        /// </summary>
        public unsafe BarcodeProxy BarcodeProxy
        {
            [Register("getBarcode", "()Lcom/evsanix/datacapture/barcode/data/Barcode;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getBarcode.()Lcom/evsanix/datacapture/barcode/data/Barcode;", this, null);
                return GetObject<BarcodeProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe bool HasTip
        {
            [Register("getHasTip", "()Z", "")]
            get
            {
                // Forwarded as a JNI boolean both ways; nothing is stored on the managed side.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getHasTip.()Z", this, null);
            }
            [Register("setHasTip", "(Z)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setHasTip.(Z)V", this, args);
            }
        }

        public unsafe EvsanixIconProxy IconProxy
        {
            [Register("getIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", this, null);
                // Returns a fresh wrapper result from Java on each read; the Icon property caches
                // its own wrapper separately.
                return GetObject<EvsanixIconProxy>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setIcon", "(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setIcon.(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;)V", this, args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe string Text
        {
            [Register("getText", "()Ljava/lang/String;", "")]
            get
            {
                JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null);
                // GetString converts the Java string to a managed string and releases the local
                // reference.
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setText", "(Ljava/lang/String;)V", "")]
            set
            {
                // A Java string local reference is made on each write and deleted in finally after
                // setText returns or throws.
                IntPtr nativeText = JNIEnv.NewString(value);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(nativeText);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(nativeText);
                }
            }
        }

        /// <summary>
        /// Raw ARGB int behind TextColor; it is read from and written to Java on each access.
        /// </summary>
        public unsafe int TextColorProxy
        {
            [Register("getTextColor", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getTextColor.()I", this, null);
            }
            [Register("setTextColor", "(I)V", "")]
            set
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod("setTextColor.(I)V", this, args);
            }
        }

        [Register("createView", "()Landroid/view/View;", "")]
        public unsafe AndroidViews.View CreateView()
        {
            // Asks the Java annotation to build its view, dispatched on the runtime class as for
            // the trigger. The returned View wrapper takes over the local reference.
            JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("createView.()Landroid/view/View;", this, null);
            return GetObject<AndroidViews.View>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("update", "(Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;Landroid/view/View;)V", "")]
        public unsafe void Update(Core.Common.Geometry.Platform.Android.Quadrilateral barcodeLocation, Core.Common.Geometry.Platform.Android.Quadrilateral highlightViewLocation, AndroidViews.View view)
        {
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // A null barcode location, highlight location or view is passed as a null Java
                // reference; the Java update method decides how to handle it.
                args[0] = new JniArgumentValue(barcodeLocation == null ? IntPtr.Zero : barcodeLocation.Handle);
                args[1] = new JniArgumentValue(highlightViewLocation == null ? IntPtr.Zero : highlightViewLocation.Handle);
                args[2] = new JniArgumentValue(view == null ? IntPtr.Zero : view.Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod("update.(Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;Lcom/evsanix/datacapture/core/common/geometry/Quadrilateral;Landroid/view/View;)V", this, args);
            }
            finally
            {
                // Keeps the three argument wrappers and their handles alive until the Java update
                // call has returned.
                GC.KeepAlive(barcodeLocation);
                GC.KeepAlive(highlightViewLocation);
                GC.KeepAlive(view);
            }
        }

        /// <summary>
        /// Lookup table for this Java class; every constructor, property and method call above goes
        /// through it.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArStatusIconAnnotation", typeof(BarcodeArStatusIconAnnotationProxy));
    }
}
