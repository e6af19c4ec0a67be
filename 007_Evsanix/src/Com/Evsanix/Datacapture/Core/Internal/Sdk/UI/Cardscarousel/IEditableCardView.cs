/*
 * Wraps the Java view that shows and edits one card. It is a FrameLayout that is also an
 * ICardSubView, so it can be passed to CardView's constructor or to UpdateSubView. .NET code
 * creates it with a context and a layout flag, gives it EditableCardData, attaches a
 * CardsCarouselView.IListener, and calls takeFocus, clearEditText and finishEditing on it. Each
 * call is forwarded through JNI to the same Java instance via the shared _members cache. Data
 * arriving through the ICardSubView interface is cast to EditableCardData before it reaches the
 * typed SetCardData.
 */
using System;
using System.Collections.Immutable;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel {
  // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']"
  [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardView", DoNotGenerateAcw=true)]
  public sealed partial class EditableCardView : global::Android.Widget.FrameLayout, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubView {

    /// <summary>
    /// JNI class handle for EditableCardView, resolved and cached through _members.
    /// </summary>
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// With ThresholdType, lets the base binding tell calls on exactly this type from calls on a
    /// subclass when choosing a dispatch path.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return typeof (EditableCardView); }
    }

    /// <summary>
    /// Wraps an existing Java EditableCardView handed over by the runtime, without creating a new
    /// Java view.
    /// </summary>
    internal EditableCardView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/constructor[@name='EditableCardView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean']]"
    [Register (".ctor", "(Landroid/content/Context;Z)V", "")]
    public unsafe EditableCardView (global::Android.Content.Context? context, bool useFlatLayout) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // Skips creation when the Java object already exists and is being bound to this wrapper.
      if (Handle != IntPtr.Zero)
        return;

      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        // context goes over as a handle, or as a null reference when null. useFlatLayout goes in
        // the next slot as a plain JNI boolean.
        __args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
        __args [1] = new JniArgumentValue (useFlatLayout);
        // Allocate, bind with SetHandle, then run the Java constructor, so callbacks made during
        // construction find this wrapper.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Z)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Z)V", this, __args);
      } finally {
        // Keeps the context wrapper alive until the Java constructor has returned.
        GC.KeepAlive (context);
      }
    }

    static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardView", typeof (EditableCardView));

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/field[@name='Listener']"
    public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener? Listener {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/method[@name='getListener' and count(parameter)=0]"
      [Register ("getListener", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;", "")]
      get {
        const string __id = "getListener.()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // Both the listener getter and setter dispatch dynamically through the Java object's
        // runtime class.
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        // GetObject turns the returned reference into a .NET IListener wrapper and takes over the
        // local reference.
        return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }

      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardsCarouselView.Listener']]"
      [Register ("setListener", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;)V", "")]
      set {
        const string __id = "setListener.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;)V";
        try {
          JniArgumentValue* __args = stackalloc JniArgumentValue [1];
          // A non-null listener must be a Java.Lang.Object for the cast to succeed; null is sent
          // to Java as a null reference.
          __args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
          _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
        } finally {
          // Keeps value alive through the setListener call so its handle is not freed mid-call.
          GC.KeepAlive (value);
        }
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/method[@name='clearEditText' and count(parameter)=0]"
    [Register ("clearEditText", "()V", "")]
    public unsafe void ClearEditText ()
    {
      const string __id = "clearEditText.()V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [0];
      // A no-argument call bound to EditableCardView's own clearEditText, skipping override
      // dispatch. finishEditing and takeFocus below follow the same pattern.
      _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/method[@name='finishEditing' and count(parameter)=0]"
    [Register ("finishEditing", "()V", "")]
    public unsafe void FinishEditing ()
    {
      const string __id = "finishEditing.()V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [0];
      _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/method[@name='setCardData' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.EditableCardData']]"
    [Register ("setCardData", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardData;)V", "")]
    public unsafe void SetCardData (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.EditableCardData? cardData)
    {
      const string __id = "setCardData.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardData;)V";
      try {
        JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        // EditableCardData is itself a Java.Lang.Object, so its Handle is read directly with no
        // cast; null is sent as a null reference.
        __args [0] = new JniArgumentValue (cardData == null ? IntPtr.Zero : cardData.Handle);
        // Unlike the other methods on this view, setCardData is invoked with dynamic dispatch.
        _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
      } finally {
        // Holds cardData until the Java call returns so its handle stays valid.
        GC.KeepAlive (cardData);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardView']/method[@name='takeFocus' and count(parameter)=0]"
    [Register ("takeFocus", "()V", "")]
    public unsafe void TakeFocus ()
    {
      const string __id = "takeFocus.()V";
      JniArgumentValue* __args = stackalloc JniArgumentValue [0];
      _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
    }

    private global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListenerImplementor __CreateIListenerImplementor ()
    {
      // Creates a CardsCarouselView.IListenerImplementor, passing this view to its constructor.
      return new global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListenerImplementor (this);
    }

    /// <summary>
    /// Explicit ICardSubView member. Callers holding the view through the interface pass a plain
    /// Java object, and this method forwards it to the typed SetCardData above.
    /// </summary>
    void global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubView.SetCardData (global::Java.Lang.Object cardData)
    {
      // JavaCast checks the Java object's runtime type and throws InvalidCastException if it is
      // not an EditableCardData, so this path reaches setCardData with EditableCardData only.
      SetCardData (global::Java.Interop.JavaObjectExtensions.JavaCast<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.EditableCardData> (cardData));
    }
  }
}
