/*
 * Creates Java BarcodePickViewHighlightStyleResponse objects over JNI from managed brushes, icons
 * and status icon styles, and calls methods on them. The static CreateProxy overloads unwrap each
 * managed value to its Android proxy through its Implementation property. They then pass the
 * result to the constructor whose JNI signature fits that mix of arguments. Each constructor turns
 * its arguments into JNI handles or ints and builds the Java object. InvokeBuilder instead returns
 * a Java-side Builder whose setters each return a builder for chaining and whose Build yields the
 * response. Every type uses the same pattern: a static XAPeerMembers table names the Java class,
 * and each call is looked up by a "name.signature" string that must match the Java declaration
 * exactly.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Pick.UI.Internals;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.UI.Icon;
using Evsanix.DataCapture.Core.UI.Style;
using BrushProxy = Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy;
using EvsanixIconProxy = Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy;

namespace Evsanix.DataCapture.Barcode.Pick.UI;

/// <summary>
/// The Register name ties this managed type to that Java class. DoNotGenerateAcw treats the Java
/// class as already existing, so this type only binds to it and adds no Java class of its own.
/// </summary>
[Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse", DoNotGenerateAcw = true)]
internal sealed class BarcodePickViewHighlightStyleResponseProxy 
    : Java.Lang.Object, IBarcodePickViewHighlightStyleResponse, IOwnedBy<BarcodePickViewHighlightStyleResponse>
{
    /// <summary>
    /// Links this peer back to its managed owner for IOwnedBy. Nothing in this class assigns it, so
    /// until the creator sets it, reading it yields null despite the non-nullable type.
    /// </summary>
    public BarcodePickViewHighlightStyleResponse Owner { get; set; } = null!;

    /// <summary>
    /// Unwraps the brush and status style to their Android proxies and passes the bitmap through as
    /// it is. A null argument stays null here and becomes a null JNI handle in the constructor, so
    /// any of the three may be omitted.
    /// </summary>
    public static BarcodePickViewHighlightStyleResponseProxy CreateProxy(
        Brush? brush,
        Android.Graphics.Bitmap? icon,
        BarcodePickStatusIconStyle? statusIconStyle)
    {
        // The ?. operator skips Implementation for a null argument, so the constructor receives
        // null for that slot instead of throwing.
        return new BarcodePickViewHighlightStyleResponseProxy(
            brush?.Implementation as BrushProxy,
            icon,
            statusIconStyle?.Implementation as BarcodePickStatusIconStyleProxy);
    }

    /// <summary>
    /// Same as the bitmap overload, but the icon is an int resource id passed straight to Java's
    /// int parameter. It is not checked here, so any value reaches the Java constructor unchanged.
    /// </summary>
    public static BarcodePickViewHighlightStyleResponseProxy CreateProxy(
        Brush? brush,
        int iconResource,
        BarcodePickStatusIconStyle? statusIconStyle)
    {
        return new BarcodePickViewHighlightStyleResponseProxy(
            brush?.Implementation as BrushProxy,
            iconResource,
            statusIconStyle?.Implementation as BarcodePickStatusIconStyleProxy);
    }

    /// <summary>
    /// Adds the brush and icon used for the selected state. The five values are forwarded in the
    /// order brush, selectedBrush, icon, selectedIcon, statusIconStyle, which must match the Java
    /// parameter order. Because two arguments share each type, swapping them would quietly exchange
    /// the normal and selected appearance.
    /// </summary>
    public static BarcodePickViewHighlightStyleResponseProxy CreateProxy(
        Brush? brush,
        Brush? selectedBrush,
        Android.Graphics.Bitmap? icon,
        Android.Graphics.Bitmap? selectedIcon,
        BarcodePickStatusIconStyle? statusIconStyle)
    {
        return new BarcodePickViewHighlightStyleResponseProxy(
            brush?.Implementation as BrushProxy,
            selectedBrush?.Implementation as BrushProxy,
            icon,
            selectedIcon,
            statusIconStyle?.Implementation as BarcodePickStatusIconStyleProxy);
    }

    /// <summary>
    /// Resource-id version of the selected-state form. Both ids go to Java as ints, while the
    /// brushes and the status style are unwrapped as in the other overloads.
    /// </summary>
    public static BarcodePickViewHighlightStyleResponseProxy CreateProxy(Brush? brush,
        Brush? selectedBrush,
        int iconResource,
        int selectedIconResource,
        BarcodePickStatusIconStyle? statusIconStyle)
    {
        return new BarcodePickViewHighlightStyleResponseProxy(
            brush?.Implementation as BrushProxy,
            selectedBrush?.Implementation as BrushProxy,
            iconResource,
            selectedIconResource,
            statusIconStyle?.Implementation as BarcodePickStatusIconStyleProxy);
    }

    /// <summary>
    /// Icon-object version of the selected-state form. Both icons are unwrapped to EvsanixIconProxy
    /// before the five-argument constructor reads their handles.
    /// </summary>
    public static BarcodePickViewHighlightStyleResponseProxy CreateProxy(
        Brush? brush,
        Brush? selectedBrush,
        EvsanixIcon? icon,
        EvsanixIcon? selectedIcon,
        BarcodePickStatusIconStyle? statusIconStyle)
    {
        return new BarcodePickViewHighlightStyleResponseProxy(
            brush?.Implementation as BrushProxy,
            selectedBrush?.Implementation as BrushProxy,
            icon?.Implementation as EvsanixIconProxy,
            selectedIcon?.Implementation as EvsanixIconProxy,
            statusIconStyle?.Implementation as BarcodePickStatusIconStyleProxy);
    }

    /// <summary>
    /// Three-argument icon-object form. It takes the same path as the other three-argument
    /// overloads but lands in the constructor whose second Java parameter is EvsanixIcon.
    /// </summary>
    public static BarcodePickViewHighlightStyleResponseProxy CreateProxy(
        Brush? brush,
        EvsanixIcon? icon,
        BarcodePickStatusIconStyle? statusIconStyle)
    {
        return new BarcodePickViewHighlightStyleResponseProxy(
            brush?.Implementation as BrushProxy,
            icon?.Implementation as EvsanixIconProxy,
            statusIconStyle?.Implementation as BarcodePickStatusIconStyleProxy);
    }

    /// <summary>
    /// This signature and the identical string used below must both match a constructor that the
    /// Java class declares. A mismatch is only found at run time, when the method lookup fails.
    /// </summary>
    [Register(".ctor",
        "(Lcom/evsanix/datacapture/core/ui/style/Brush;Landroid/graphics/Bitmap;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V",
        "")]
    public unsafe BarcodePickViewHighlightStyleResponseProxy(BrushProxy? brush,
        Android.Graphics.Bitmap? icon,
        BarcodePickStatusIconStyleProxy? statusIconStyle) : base(IntPtr.Zero,
        JniHandleOwnership.DoNotTransfer)
    {
        // The base call passes IntPtr.Zero, so Handle is normally zero here. It is already set
        // only when a Java instance is attached to this peer, and returning then avoids creating a
        // second Java object.
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        try
        {
            // The argument buffer has exactly three JniArgumentValue slots, one per Java parameter
            // in declaration order. stackalloc places it on the stack, so it lives only for this
            // call.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            // Casting to Java.Lang.Object reads the Handle of the wrapper's Java peer. A null
            // wrapper becomes IntPtr.Zero, which Java receives as null. The handle is only valid
            // while the wrapper is alive, hence the KeepAlive calls below.
            __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
            __args[1] = new JniArgumentValue((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)icon).Handle);
            __args[2] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
            // StartCreateInstance, SetHandle and FinishCreateInstance must run in this order. The
            // first obtains the new Java object as a local reference. SetHandle makes this peer
            // take over that reference and register itself. The last completes construction with
            // the same argument buffer.
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Landroid/graphics/Bitmap;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this.GetType(), __args);
            // TransferLocalRef hands the local reference to this peer, which then owns it and
            // releases the local reference.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Landroid/graphics/Bitmap;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this, __args);
        }
        finally
        {
            // KeepAlive holds the managed wrappers until after the JNI calls. This way none of
            // them can be finalized and release its Java reference while its raw handle still sits
            // in the argument buffer.
            GC.KeepAlive(brush);
            GC.KeepAlive(icon);
            GC.KeepAlive(statusIconStyle);
        }
    }

    /// <summary>
    /// Same construction path as the bitmap constructor; only the second Java parameter type
    /// differs, EvsanixIcon instead of Bitmap.
    /// </summary>
    [Register(".ctor",
        "(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V",
        "")]
    public unsafe BarcodePickViewHighlightStyleResponseProxy(BrushProxy? brush,
        EvsanixIconProxy? icon,
        BarcodePickStatusIconStyleProxy? statusIconStyle) : base(IntPtr.Zero,
        JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
            __args[1] = new JniArgumentValue((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)icon).Handle);
            __args[2] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this.GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this, __args);
        }
        finally
        {
            GC.KeepAlive(brush);
            GC.KeepAlive(icon);
            GC.KeepAlive(statusIconStyle);
        }
    }

    /// <summary>
    /// Five-slot variant. The selected-state brush and icon sit between the normal ones and the
    /// status style, matching the Java parameter order.
    /// </summary>
    [Register(".ctor",
        "(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V",
        "")]
    public unsafe BarcodePickViewHighlightStyleResponseProxy(BrushProxy? brush,
        BrushProxy? selectedBrush,
        Android.Graphics.Bitmap? icon,
        Android.Graphics.Bitmap? selectedIcon,
        BarcodePickStatusIconStyleProxy? statusIconStyle) : base(IntPtr.Zero,
        JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        try
        {
            // The five slots are indexed 0 to 4, one for each parameter in the signature string;
            // adding a slot without changing the signature would not match any Java constructor.
            JniArgumentValue* __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
            __args[1] = new JniArgumentValue((selectedBrush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedBrush).Handle);
            __args[2] = new JniArgumentValue((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)icon).Handle);
            __args[3] = new JniArgumentValue((selectedIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedIcon).Handle);
            __args[4] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this.GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;Landroid/graphics/Bitmap;Landroid/graphics/Bitmap;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this, __args);
        }
        finally
        {
            // All five reference arguments are kept alive, the selected ones included, because
            // each handle was read before the JNI calls.
            GC.KeepAlive(brush);
            GC.KeepAlive(selectedBrush);
            GC.KeepAlive(icon);
            GC.KeepAlive(selectedIcon);
            GC.KeepAlive(statusIconStyle);
        }
    }

    /// <summary>
    /// Icon-object counterpart of the five-argument bitmap constructor, with EvsanixIcon in the two
    /// icon slots.
    /// </summary>
    [Register(".ctor",
        "(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V",
        "")]
    public unsafe BarcodePickViewHighlightStyleResponseProxy(BrushProxy? brush,
        BrushProxy? selectedBrush,
        EvsanixIconProxy? icon,
        EvsanixIconProxy? selectedIcon,
        BarcodePickStatusIconStyleProxy? statusIconStyle) : base(IntPtr.Zero,
        JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
            __args[1] = new JniArgumentValue((selectedBrush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedBrush).Handle);
            __args[2] = new JniArgumentValue((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)icon).Handle);
            __args[3] = new JniArgumentValue((selectedIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedIcon).Handle);
            __args[4] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this.GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this, __args);
        }
        finally
        {
            GC.KeepAlive(brush);
            GC.KeepAlive(selectedBrush);
            GC.KeepAlive(icon);
            GC.KeepAlive(selectedIcon);
            GC.KeepAlive(statusIconStyle);
        }
    }

    /// <summary>
    /// Resource-id five-argument constructor. Slots 0, 1 and 4 hold object handles, and slots 2 and
    /// 3 hold the two int ids, matching the "II" in the signature.
    /// </summary>
    [Register(".ctor",
        "(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;IILcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V",
        "")]
    public unsafe BarcodePickViewHighlightStyleResponseProxy(BrushProxy? brush,
        BrushProxy? selectedBrush,
        int iconResource,
        int selectedIconResource,
        BarcodePickStatusIconStyleProxy? statusIconStyle) : base(IntPtr.Zero,
        JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[5];
            __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
            __args[1] = new JniArgumentValue((selectedBrush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedBrush).Handle);
            // The ints are copied into the slot by value, so they need no KeepAlive; only the
            // three reference wrappers are listed in the finally block.
            __args[2] = new JniArgumentValue(iconResource);
            __args[3] = new JniArgumentValue(selectedIconResource);
            __args[4] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;IILcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this.GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;Lcom/evsanix/datacapture/core/ui/style/Brush;IILcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this, __args);
        }
        finally
        {
            GC.KeepAlive(brush);
            GC.KeepAlive(selectedBrush);
            GC.KeepAlive(statusIconStyle);
        }
    }

    /// <summary>
    /// Three-argument resource-id constructor. The int sits in slot 1, between the brush and
    /// status-style handles, as in the Java order (Brush, int, BarcodePickStatusIconStyle).
    /// </summary>
    [Register(".ctor",
        "(Lcom/evsanix/datacapture/core/ui/style/Brush;ILcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V",
        "")]
    public unsafe BarcodePickViewHighlightStyleResponseProxy(BrushProxy? brush,
        int iconResource,
        BarcodePickStatusIconStyleProxy? statusIconStyle) : base(IntPtr.Zero,
        JniHandleOwnership.DoNotTransfer)
    {
        if (Handle != IntPtr.Zero)
        {
            return;
        }

        try
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
            __args[1] = new JniArgumentValue(iconResource);
            __args[2] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
            var __r = _members.InstanceMethods.StartCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;ILcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this.GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(Lcom/evsanix/datacapture/core/ui/style/Brush;ILcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)V", this, __args);
        }
        finally
        {
            // The int argument is absent here for the same reason: only object wrappers can be
            // collected while their handles are in use.
            GC.KeepAlive(brush);
            GC.KeepAlive(statusIconStyle);
        }
    }

    /// <summary>
    /// Caches the Java class for this type and the method and constructor ids found by the
    /// name.signature strings. Every static and instance call in this class goes through it.
    /// </summary>
    private static readonly JniPeerMembers _members =
        new XAPeerMembers("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse", typeof(BarcodePickViewHighlightStyleResponseProxy));

    /// <summary>
    /// Exposes the Java class handle. new hides the inherited member so that this type answers with
    /// its own class.
    /// </summary>
    internal static new IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

    /// <summary>
    /// Returning this type's member table makes calls made through the Java.Lang.Object base
    /// resolve against this Java class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

    /// <summary>
    /// ThresholdClass and ThresholdType report the Java class and managed type of this binding to
    /// the Java.Lang.Object base. Both come from the same _members table, so they always agree.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    protected override global::System.Type ThresholdType => _members.ManagedPeerType;

    /// <summary>
    /// Wraps a Java object that already exists, such as one returned by Build. transfer says
    /// whether this peer takes over the given reference. GetObject uses this constructor when it
    /// needs a wrapper for a returned reference.
    /// </summary>
    internal BarcodePickViewHighlightStyleResponseProxy(IntPtr javaReference, JniHandleOwnership transfer) : base(
        javaReference, transfer) { }
    
    /// <summary>
    /// Calls Java's static builder(). The null argument pointer fits its empty parameter list.
    /// </summary>
    [Register("builder", "()Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;",
        "")]
    public static unsafe BarcodePickViewHighlightStyleResponseProxy.Builder InvokeBuilder()
    {
        // The returned local reference is wrapped as a Builder, and TransferLocalRef lets that
        // wrapper take it over.
        return Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(_members.StaticMethods.InvokeObjectMethod("builder.()Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", null).Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Managed binding of the Java builder. It keeps no fields of its own, so every value set on it
    /// lives in the Java object behind Handle.
    /// </summary>
    [Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder",
        DoNotGenerateAcw = true)]
    internal sealed class Builder : Java.Lang.Object
    {
        internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// The builder has its own member table because its methods belong to the nested Java class
        /// $Builder, not to the response class.
        /// </summary>
        private static readonly JniPeerMembers _members =
            new XAPeerMembers("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder", typeof(BarcodePickViewHighlightStyleResponseProxy.Builder));

        /// <summary>
        /// Binds the nested Java WhenMappings class. It exposes only the peer wiring and the
        /// wrapping constructor, with no callable Java methods.
        /// </summary>
        [Register("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder$WhenMappings",
            DoNotGenerateAcw = true)]
        internal sealed class WhenMappings : Java.Lang.Object
        {
            internal new static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            protected override global::System.Type ThresholdType => _members.ManagedPeerType;

            private static readonly JniPeerMembers _members =
                new XAPeerMembers("com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder$WhenMappings", typeof(BarcodePickViewHighlightStyleResponseProxy.Builder.WhenMappings));

            internal WhenMappings(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }

        /// <summary>
        /// GetObject uses this constructor to wrap builder references returned from Java, for
        /// example by InvokeBuilder and by each setter below.
        /// </summary>
        internal Builder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Creates a fresh Java builder through its no-argument constructor, so a null argument
        /// pointer is passed to both creation steps. The early return keeps a Java object that is
        /// already attached.
        /// </summary>
        [Register(".ctor", "()V", "")]
        public unsafe Builder() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            if (Handle != IntPtr.Zero)
            {
                return;
            }

            var __r = _members.InstanceMethods.StartCreateInstance("()V", this.GetType(), (global::Java.Interop.JniArgumentValue*) null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("()V", this, null);
        }

        /// <summary>
        /// Asks the Java builder for a response built from the values set so far and wraps the
        /// result. The wrapper's Owner is not assigned here.
        /// </summary>
        [Register("build", "()Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy Build()
        {
            // InvokeNonvirtualObjectMethod calls exactly the Java method named by the string on
            // this builder, without virtual dispatch to any Java override.
            return Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy>(_members.InstanceMethods.InvokeNonvirtualObjectMethod("build.()Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }
        
        /// <summary>
        /// Each setter sends one value to the Java builder and wraps the builder Java returns. This
        /// lets calls chain, as in SetBrush(b).SetIcon(i).Build().
        /// </summary>
        [Register("setBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetBrush(BrushProxy? brush)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                // A null brush is sent as a null handle, so the Java builder receives null for
                // that value.
                __args[0] = new JniArgumentValue((brush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)brush).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                // The result is a local reference, which TransferLocalRef hands to the returned
                // wrapper.
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Keeps the brush wrapper alive until the Java call has returned and no longer
                // needs its handle.
                GC.KeepAlive(brush);
            }
        }

        /// <summary>
        /// Bitmap overload of setIcon. The Java class also has EvsanixIcon and int overloads, which
        /// only their signature strings tell apart.
        /// </summary>
        [Register("setIcon", "(Landroid/graphics/Bitmap;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetIcon(Android.Graphics.Bitmap? icon)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)icon).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setIcon.(Landroid/graphics/Bitmap;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(icon);
            }
        }

        /// <summary>
        /// The signature string, not the C# parameter type, selects which Java setIcon runs, so it
        /// must name EvsanixIcon here.
        /// </summary>
        [Register("setIcon",
            "(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;",
            "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetIcon(EvsanixIconProxy? icon)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)icon).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setIcon.(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(icon);
            }
        }

        /// <summary>
        /// Resource-id overload. With a value argument there is nothing to keep alive, so no
        /// try/finally is used.
        /// </summary>
        [Register("setIcon", "(I)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetIcon(int iconResource)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(iconResource);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setIcon.(I)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
            return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Sets the brush for the selected state, kept apart from the one given to SetBrush.
        /// </summary>
        [Register("setSelectedBrush", "(Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetSelectedBrush(BrushProxy? selectedBrush)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((selectedBrush == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedBrush).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setSelectedBrush.(Lcom/evsanix/datacapture/core/ui/style/Brush;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(selectedBrush);
            }
        }

        /// <summary>
        /// Bitmap form of the selected-state icon. A null bitmap reaches Java as null.
        /// </summary>
        [Register("setSelectedIcon", "(Landroid/graphics/Bitmap;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetSelectedIcon(Android.Graphics.Bitmap? selectedIcon)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((selectedIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedIcon).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setSelectedIcon.(Landroid/graphics/Bitmap;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(selectedIcon);
            }
        }

        /// <summary>
        /// EvsanixIcon form of the selected-state icon, picked by its signature string.
        /// </summary>
        [Register("setSelectedIcon",
            "(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;",
            "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetSelectedIcon(EvsanixIconProxy? selectedIcon)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((selectedIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object)selectedIcon).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setSelectedIcon.(Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                GC.KeepAlive(selectedIcon);
            }
        }

        /// <summary>
        /// Resource-id form of the selected-state icon, passed to Java as an int without checking.
        /// </summary>
        [Register("setSelectedIcon", "(I)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetSelectedIcon(int selectedIconResource)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(selectedIconResource);
            var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setSelectedIcon.(I)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
            return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Sets the status icon style. Passing null sends a null handle to the Java builder.
        /// </summary>
        [Register("setStatusIconStyle", "(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", "")]
        public unsafe BarcodePickViewHighlightStyleResponseProxy.Builder SetStatusIconStyle(BarcodePickStatusIconStyleProxy? statusIconStyle)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue((statusIconStyle == null) ? IntPtr.Zero : ((global::Java.Lang.Object)statusIconStyle).Handle);
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod("setStatusIconStyle.(Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle;)Lcom/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder;", this, __args);
                return global::Java.Lang.Object.GetObject<BarcodePickViewHighlightStyleResponseProxy.Builder>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Holds the style wrapper until the Java call has finished with its handle.
                GC.KeepAlive(statusIconStyle);
            }
        }
    }
}
