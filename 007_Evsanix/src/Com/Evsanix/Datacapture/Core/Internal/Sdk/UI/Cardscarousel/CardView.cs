/*
 * Wraps a Java card container view, a FrameLayout subclass, so .NET code can create it with a
 * context and an optional sub view, set its card data, swap the sub view and ask whether one is
 * present. Every member forwards to the same Java instance through JNI. The static _members caches
 * the Java class and its method IDs, keyed by the name-and-signature strings that each call
 * passes, and all instances share it. Interface-typed arguments are cast to Java.Lang.Object to
 * get a JNI handle, so they must be Java-backed objects. Each call keeps those wrappers alive
 * until the Java side has returned.
 */
using System;
using System.Collections.Immutable;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel {
  // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView']"
  [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardView", DoNotGenerateAcw=true)]
  public sealed partial class CardView : global::Android.Widget.FrameLayout {
    /// <summary>
    /// JNI handle of the Java class, resolved through _members. It hides the FrameLayout one so
    /// that lookups use this class.
    /// </summary>
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// With ThresholdType, tells the base binding which Java class and .NET type belong to this
    /// binding, so it can tell a call on exactly this type from one on a subclass when choosing how
    /// to dispatch.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return typeof (CardView); }
    }

    /// <summary>
    /// The runtime uses this to wrap a Java CardView that already exists, such as one returned from
    /// Java. It adopts the handle according to transfer and does not create a new object.
    /// </summary>
    internal CardView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView']/constructor[@name='CardView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardSubView']]"
    [Register (".ctor", "(Landroid/content/Context;Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView;)V", "")]
    public unsafe CardView (global::Android.Content.Context? context, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubView? subView) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means the Java object already exists and is being bound to this wrapper,
      // so building a second one is skipped.
      if (Handle != IntPtr.Zero)
        return;

      try {
        // Two JNI arguments, matching the (Context, CardSubView) signature. A null argument
        // becomes a null Java reference (IntPtr.Zero).
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
        // subView is an ICardSubView; the cast to Java.Lang.Object throws InvalidCastException for
        // an implementation that is not a Java-backed object.
        __args [1] = new JniArgumentValue (subView == null ? IntPtr.Zero : ((global::Java.Lang.Object) subView).Handle);
        // Creation is split in two. StartCreateInstance allocates the Java object, SetHandle binds
        // it to this wrapper, and only then does FinishCreateInstance run the Java constructor, so
        // anything that constructor calls back into already finds this managed peer.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView;)V", GetType (), __args);
        // TransferLocalRef hands the local reference to this wrapper, which keeps its own
        // reference and releases the local one.
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView;)V", this, __args);
      } finally {
        // Keeps context and subView reachable until after the JNI call; otherwise the collector
        // could finalize them and free the handles in __args while Java still uses them.
        GC.KeepAlive (context);
        GC.KeepAlive (subView);
      }
    }

    /// <summary>
    /// Per-class lookup cache for the Java class and its method IDs. Because it is static readonly,
    /// the lookup happens once for all CardView instances.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardView", typeof (CardView));

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView']/field[@name='HasSubView']"
    public unsafe bool HasSubView {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView']/method[@name='getHasSubView' and count(parameter)=0]"
      [Register ("getHasSubView", "()Z", "")]
      get {
        // Zero-length array: getHasSubView takes no arguments, but the invoke API still needs an
        // argument pointer.
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // The nonvirtual call runs CardView's own getHasSubView on the Java instance, without
        // override dispatch.
        var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getHasSubView.()Z", this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView']/method[@name='setCardData' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardData']]"
    [Register ("setCardData", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V", "")]
    public unsafe void SetCardData (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData? cardData)
    {
      // Method name plus JNI signature; this is the key under which _members caches the method ID.
      const string __id = "setCardData.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // A null cardData is passed to Java as a null reference. A non-null ICardData must be a
        // Java.Lang.Object, or the cast throws.
        __args [0] = new JniArgumentValue (cardData == null ? IntPtr.Zero : ((global::Java.Lang.Object) cardData).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        // Holds cardData until setCardData has returned, so its handle stays valid during the
        // call.
        GC.KeepAlive (cardData);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView']/method[@name='updateSubView' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardSubView']]"
    [Register ("updateSubView", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView;)V", "")]
    public unsafe void UpdateSubView (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubView? subView)
    {
      const string __id = "updateSubView.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView;)V";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // Same conversion as in the constructor: null becomes a null reference, and an
        // implementation that is not Java-backed fails the cast.
        __args [0] = new JniArgumentValue (subView == null ? IntPtr.Zero : ((global::Java.Lang.Object) subView).Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
      } finally {
        GC.KeepAlive (subView);
      }
    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardView.Companion']"
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardView$Companion", DoNotGenerateAcw=true)]
    public sealed partial class Companion : global::Java.Lang.Object {
      /// <summary>
      /// Class handle for the nested Java class CardView$Companion, resolved through this class's
      /// own _members rather than the outer one.
      /// </summary>
      internal static new IntPtr class_ref {
        get {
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
      protected override IntPtr ThresholdClass {
        get { return class_ref; }
      }

      [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
      [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
      protected override global::System.Type ThresholdType {
        get { return typeof (Companion); }
      }

      /// <summary>
      /// Wraps an existing Java Companion instance; nothing in this class creates a new one from
      /// .NET.
      /// </summary>
      internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
      {
      }

      /// <summary>
      /// Separate cache for the nested class. The $ in the JNI name is how Java names a nested
      /// class.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardView$Companion", typeof (Companion));
    }
  }
}
