/*
 * Wraps a Java value object that holds one editable card's state: item id, title, content
 * description, an optional icon resource, background and error colours, error flag, hint, text,
 * input type, error text and loading flag. The twelve values go in once through the constructor.
 * They come back out through read-only properties, through positional ComponentN methods in
 * constructor order, or through Copy, which has Java build a new instance from a full set of
 * twelve values. Strings are turned into Java string local references that every path deletes in a
 * finally block. Returned strings and objects are converted back while taking over the local
 * reference Java returned. The class also implements ICardData, so CardView.SetCardData accepts
 * it.
 */
using System;
using System.Collections.Immutable;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel {
  // Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']"
  [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardData", DoNotGenerateAcw=true)]
  public sealed partial class EditableCardData : global::Java.Lang.Object, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData {
    /// <summary>
    /// JNI class handle for EditableCardData, looked up through _members the first time it is
    /// needed and cached there.
    /// </summary>
    internal static new IntPtr class_ref {
      get {
        return _members.JniPeerType.PeerReference.Handle;
      }
    }

    /// <summary>
    /// With ThresholdType, marks this binding's Java class and .NET type so the base
    /// Java.Lang.Object can decide how to dispatch calls made on this instance.
    /// </summary>
    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override IntPtr ThresholdClass {
      get { return class_ref; }
    }

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    protected override global::System.Type ThresholdType {
      get { return typeof (EditableCardData); }
    }

    /// <summary>
    /// Runtime path for wrapping a Java EditableCardData that already exists, such as the object
    /// GetObject receives from Copy. It does not run the Java constructor.
    /// </summary>
    internal EditableCardData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
    {
    }

    // Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/constructor[@name='EditableCardData' and count(parameter)=12 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='boolean'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='int'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='boolean']]"
    [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;IIZLjava/lang/String;Ljava/lang/String;ILjava/lang/String;Z)V", "")]
    public unsafe EditableCardData (string? itemId, string? title, string? contentDescription, global::Java.Lang.Integer? iconRes, int backgroundColor, int errorColor, bool showError, string? hint, string? text, int inputType, string? errorText, bool showLoading) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
      // A non-zero handle means the Java object was already created and bound, so the constructor
      // stops here instead of making a second one.
      if (Handle != IntPtr.Zero)
        return;

      // Each string becomes a Java string local reference before the try block. All six are
      // released in the finally block, whether the Java constructor succeeds or throws.
      var native_itemId = JNIEnv.NewString (itemId);
      var native_title = JNIEnv.NewString (title);
      var native_contentDescription = JNIEnv.NewString (contentDescription);
      var native_hint = JNIEnv.NewString (hint);
      var native_text = JNIEnv.NewString (text);
      var native_errorText = JNIEnv.NewString (errorText);
      try {
        // Twelve slots, in the exact order of the JNI signature: three strings, Integer, int, int,
        // boolean, two strings, int, string, boolean. A value put in the wrong slot reaches the
        // wrong Java parameter with no error raised here.
        JniArgumentValue* __args = stackalloc JniArgumentValue [12];
        __args [0] = new JniArgumentValue (native_itemId);
        __args [1] = new JniArgumentValue (native_title);
        __args [2] = new JniArgumentValue (native_contentDescription);
        // iconRes is a boxed java.lang.Integer so it can be absent, and null goes to Java as a
        // null reference. The int colours and the input type always carry a value, with 0 being an
        // ordinary value.
        __args [3] = new JniArgumentValue (iconRes == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconRes).Handle);
        // The colours are passed by value as plain 32-bit ints; no range check happens on this
        // side.
        __args [4] = new JniArgumentValue (backgroundColor);
        __args [5] = new JniArgumentValue (errorColor);
        // The bool overload of JniArgumentValue stores the flag as a JNI boolean; showLoading in
        // slot 11 is passed the same way.
        __args [6] = new JniArgumentValue (showError);
        __args [7] = new JniArgumentValue (native_hint);
        __args [8] = new JniArgumentValue (native_text);
        __args [9] = new JniArgumentValue (inputType);
        __args [10] = new JniArgumentValue (native_errorText);
        __args [11] = new JniArgumentValue (showLoading);
        // Two-step creation. First allocate the Java object, then bind the handle to this wrapper
        // with SetHandle, then run the Java constructor with the same twelve arguments. A callback
        // during construction therefore already sees this peer.
        var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;IIZLjava/lang/String;Ljava/lang/String;ILjava/lang/String;Z)V", GetType (), __args);
        SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;IIZLjava/lang/String;Ljava/lang/String;ILjava/lang/String;Z)V", this, __args);
      } finally {
        // JNI keeps a limited table of local references per native frame, so each one made above
        // is deleted. Deleting a local reference only drops this native handle; it does not affect
        // anything the Java side kept.
        JNIEnv.DeleteLocalRef (native_itemId);
        JNIEnv.DeleteLocalRef (native_title);
        JNIEnv.DeleteLocalRef (native_contentDescription);
        JNIEnv.DeleteLocalRef (native_hint);
        JNIEnv.DeleteLocalRef (native_text);
        JNIEnv.DeleteLocalRef (native_errorText);
        // iconRes is a wrapper that owns its handle, not a local reference made here, so it is
        // kept alive through the call instead of deleted.
        GC.KeepAlive (iconRes);
      }
    }

    /// <summary>
    /// Shared cache of the Java class and method IDs for all EditableCardData wrappers.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardData", typeof (EditableCardData));

    [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
    [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
    public override global::Java.Interop.JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='BackgroundColor']"
    public unsafe int BackgroundColor {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getBackgroundColor' and count(parameter)=0]"
      [Register ("getBackgroundColor", "()I", "")]
      get {
        // An abstract invoke dispatches through the Java object's runtime class, like a normal
        // Java virtual call. Some getters below instead use nonvirtual calls.
        const string __id = "getBackgroundColor.()I";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // Int getters return the JNI int directly. No reference is created, so nothing needs
        // releasing.
        var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='CardHeight']"
    public unsafe int CardHeight {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getCardHeight' and count(parameter)=0]"
      [Register ("getCardHeight", "()I", "")]
      get {
        // CardHeight has no constructor or Copy parameter, so its value comes entirely from the
        // Java object.
        const string __id = "getCardHeight.()I";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='ContentDescription']"
    public unsafe string? ContentDescription {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getContentDescription' and count(parameter)=0]"
      [Register ("getContentDescription", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getContentDescription.()Ljava/lang/String;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // String getters receive a local reference. GetString reads it into a .NET string and,
        // because of TransferLocalRef, deletes that reference afterwards.
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='ErrorColor']"
    public unsafe int ErrorColor {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getErrorColor' and count(parameter)=0]"
      [Register ("getErrorColor", "()I", "")]
      get {
        const string __id = "getErrorColor.()I";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // Read through dynamic dispatch, like BackgroundColor.
        var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='ErrorText']"
    public unsafe string? ErrorText {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getErrorText' and count(parameter)=0]"
      [Register ("getErrorText", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getErrorText.()Ljava/lang/String;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // ErrorText, Hint, Text and all ComponentN methods bind to EditableCardData's own Java
        // implementation with a nonvirtual call, skipping override dispatch.
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='Hint']"
    public unsafe string? Hint {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getHint' and count(parameter)=0]"
      [Register ("getHint", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getHint.()Ljava/lang/String;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='IconRes']"
    public unsafe global::Java.Lang.Integer? IconRes {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getIconRes' and count(parameter)=0]"
      [Register ("getIconRes", "()Ljava/lang/Integer;", "")]
      get {
        const string __id = "getIconRes.()Ljava/lang/Integer;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // IconRes is a java.lang.Integer object rather than an int, so a missing icon can be
        // represented. GetObject wraps the returned reference, reusing an existing wrapper for the
        // same Java object where there is one, and takes over the local reference.
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='InputType']"
    public unsafe int InputType {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getInputType' and count(parameter)=0]"
      [Register ("getInputType", "()I", "")]
      get {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // The method key is written inline here instead of in an __id constant; the cached lookup
        // is the same.
        var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method ("getInputType.()I", this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='ItemId']"
    public unsafe string? ItemId {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getItemId' and count(parameter)=0]"
      [Register ("getItemId", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getItemId.()Ljava/lang/String;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // ItemId is read through dynamic dispatch, like Title and ContentDescription.
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='ShowError']"
    public unsafe bool ShowError {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getShowError' and count(parameter)=0]"
      [Register ("getShowError", "()Z", "")]
      get {
        const string __id = "getShowError.()Z";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // Booleans come back from JNI as a plain bool, with no reference to release.
        var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='ShowLoading']"
    public unsafe bool ShowLoading {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getShowLoading' and count(parameter)=0]"
      [Register ("getShowLoading", "()Z", "")]
      get {
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        // ShowLoading uses a nonvirtual call, unlike ShowError, which dispatches dynamically.
        var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getShowLoading.()Z", this, __args);
        return __rm;
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='Text']"
    public unsafe string? Text {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getText' and count(parameter)=0]"
      [Register ("getText", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getText.()Ljava/lang/String;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/field[@name='Title']"
    public unsafe string? Title {
      // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='getTitle' and count(parameter)=0]"
      [Register ("getTitle", "()Ljava/lang/String;", "")]
      get {
        const string __id = "getTitle.()Ljava/lang/String;";
        global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
        var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
        return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component1' and count(parameter)=0]"
    [Register ("component1", "()Ljava/lang/String;", "")]
    public unsafe string? Component1 ()
    {
      // component1 returns a String, matching the first constructor parameter, itemId. The
      // ComponentN methods read the twelve values back by position in constructor order.
      const string __id = "component1.()Ljava/lang/String;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component10' and count(parameter)=0]"
    [Register ("component10", "()I", "")]
    public unsafe int Component10 ()
    {
      // Component10 returns int, lining up with the tenth constructor value, inputType. The
      // methods here are declared in the order 1, 10, 11, 12, 2 and onward, not in numeric order.
      const string __id = "component10.()I";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
      return __rm;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component11' and count(parameter)=0]"
    [Register ("component11", "()Ljava/lang/String;", "")]
    public unsafe string? Component11 ()
    {
      // Component11 lines up with errorText, the eleventh constructor value.
      const string __id = "component11.()Ljava/lang/String;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component12' and count(parameter)=0]"
    [Register ("component12", "()Z", "")]
    public unsafe bool Component12 ()
    {
      // Component12 lines up with showLoading, the twelfth and last value.
      const string __id = "component12.()Z";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
      return __rm;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component2' and count(parameter)=0]"
    [Register ("component2", "()Ljava/lang/String;", "")]
    public unsafe string? Component2 ()
    {
      // Component2 lines up with title.
      const string __id = "component2.()Ljava/lang/String;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component3' and count(parameter)=0]"
    [Register ("component3", "()Ljava/lang/String;", "")]
    public unsafe string? Component3 ()
    {
      // Component3 lines up with contentDescription.
      const string __id = "component3.()Ljava/lang/String;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component4' and count(parameter)=0]"
    [Register ("component4", "()Ljava/lang/Integer;", "")]
    public unsafe global::Java.Lang.Integer? Component4 ()
    {
      // Component4 returns the optional icon as a java.lang.Integer, wrapped with GetObject as
      // IconRes is.
      const string __id = "component4.()Ljava/lang/Integer;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component5' and count(parameter)=0]"
    [Register ("component5", "()I", "")]
    public unsafe int Component5 ()
    {
      // Component5 and Component6 return the two colour ints, background first and then error
      // colour.
      const string __id = "component5.()I";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
      return __rm;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component6' and count(parameter)=0]"
    [Register ("component6", "()I", "")]
    public unsafe int Component6 ()
    {
      const string __id = "component6.()I";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, __args);
      return __rm;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component7' and count(parameter)=0]"
    [Register ("component7", "()Z", "")]
    public unsafe bool Component7 ()
    {
      // Component7 returns the boolean in the showError position.
      const string __id = "component7.()Z";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
      return __rm;
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component8' and count(parameter)=0]"
    [Register ("component8", "()Ljava/lang/String;", "")]
    public unsafe string? Component8 ()
    {
      // Component8 and Component9 return the hint and text strings, in that order.
      const string __id = "component8.()Ljava/lang/String;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='component9' and count(parameter)=0]"
    [Register ("component9", "()Ljava/lang/String;", "")]
    public unsafe string? Component9 ()
    {
      const string __id = "component9.()Ljava/lang/String;";
      global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [0];
      var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
      return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='EditableCardData']/method[@name='copy' and count(parameter)=12 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.Integer'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='boolean'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='int'] and parameter[11][@type='java.lang.String'] and parameter[12][@type='boolean']]"
    [Register ("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;IIZLjava/lang/String;Ljava/lang/String;ILjava/lang/String;Z)Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardData;", "")]
    public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.EditableCardData? Copy (string? itemId, string? title, string? contentDescription, global::Java.Lang.Integer? iconRes, int backgroundColor, int errorColor, bool showError, string? hint, string? text, int inputType, string? errorText, bool showLoading)
    {
      // Copy has Java build and return a new EditableCardData from all twelve values. The .NET
      // method has no default parameters, so every value must be given. To change one field, pass
      // the current values for the rest: for example, Copy(ItemId, Title, ContentDescription,
      // IconRes, BackgroundColor, ErrorColor, true, Hint, Text, InputType, "Required",
      // ShowLoading) yields data with showError set and that error text.
      const string __id = "copy.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Integer;IIZLjava/lang/String;Ljava/lang/String;ILjava/lang/String;Z)Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/EditableCardData;";
      // Same string conversion as the constructor: six local references made up front and all
      // deleted in the finally block, including when the call throws.
      var native_itemId = JNIEnv.NewString (itemId);
      var native_title = JNIEnv.NewString (title);
      var native_contentDescription = JNIEnv.NewString (contentDescription);
      var native_hint = JNIEnv.NewString (hint);
      var native_text = JNIEnv.NewString (text);
      var native_errorText = JNIEnv.NewString (errorText);
      try {
        // Arguments use the same slot order as the constructor, so the same position rules apply.
        JniArgumentValue* __args = stackalloc JniArgumentValue [12];
        __args [0] = new JniArgumentValue (native_itemId);
        __args [1] = new JniArgumentValue (native_title);
        __args [2] = new JniArgumentValue (native_contentDescription);
        __args [3] = new JniArgumentValue (iconRes == null ? IntPtr.Zero : ((global::Java.Lang.Object) iconRes).Handle);
        __args [4] = new JniArgumentValue (backgroundColor);
        __args [5] = new JniArgumentValue (errorColor);
        __args [6] = new JniArgumentValue (showError);
        __args [7] = new JniArgumentValue (native_hint);
        __args [8] = new JniArgumentValue (native_text);
        __args [9] = new JniArgumentValue (inputType);
        __args [10] = new JniArgumentValue (native_errorText);
        __args [11] = new JniArgumentValue (showLoading);
        // The returned object reference is wrapped by GetObject, through the internal handle
        // constructor or an existing wrapper. GetObject takes over the local reference, so the
        // caller gets an ordinary managed object.
        var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
        return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.EditableCardData> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
      } finally {
        JNIEnv.DeleteLocalRef (native_itemId);
        JNIEnv.DeleteLocalRef (native_title);
        JNIEnv.DeleteLocalRef (native_contentDescription);
        JNIEnv.DeleteLocalRef (native_hint);
        JNIEnv.DeleteLocalRef (native_text);
        JNIEnv.DeleteLocalRef (native_errorText);
        // Keeps the iconRes wrapper alive until the Java copy call has finished.
        GC.KeepAlive (iconRes);
      }
    }
  }
}
