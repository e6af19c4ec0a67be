/*
 * Connects the carousel's Java Listener interface to .NET in both directions. IListenerInvoker
 * wraps a Java object implementing the interface: its instance methods marshal managed arguments
 * to JNI and call the Java method, and its static n_ methods receive calls from Java. Those static
 * methods rebuild managed arguments from JNI handles and call the managed IListener.
 * IListenerImplementor implements IListener by forwarding each callback to a public handler field,
 * using the EventArgs classes and its stored sender. Local references created here are released in
 * finally blocks, and peers whose handles go to Java are kept alive until the call returns.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;


namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    public partial class CardsCarouselView
    {
        /// <summary>
        /// Managed wrapper for a Java object that implements Listener on the Java side.
        /// DoNotGenerateAcw keeps the build from creating a Java class for it, because it binds to
        /// the existing interface named here. IListener's Register attribute names this type, so
        /// the runtime uses it when a Java listener must be seen as IListener.
        /// </summary>
        [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener", DoNotGenerateAcw=true)]
        internal class IListenerInvoker : global::Java.Lang.Object, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener {
            /// <summary>
            /// One shared lookup object for the Java interface. InstanceMethods resolves each __id
            /// string to a JNI method ID, so all instances and methods below share the resolved
            /// IDs.
            /// </summary>
            static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener", typeof (IListenerInvoker));

            /// <summary>
            /// Handle of the Java interface class, read from the same peer members as the overrides
            /// below.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Points the base Java.Lang.Object at the Listener members instead of its own, so
            /// inherited JNI calls resolve against the interface.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener;
                }
            }

            /// <summary>
            /// These two overrides report this wrapper's Java class and managed type to the base
            /// class. The base class compares them with the runtime type when choosing how to
            /// dispatch.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.ManagedPeerType; }
            }

            /// <summary>
            /// Used by the runtime to wrap an existing Java handle. transfer says whether this
            /// wrapper takes ownership of the reference or leaves it with the caller.
            /// </summary>
            public IListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

            /// <summary>
            /// Cached once per process, so every Java call of iconResForTextChange reuses the same
            /// delegate. The static field also keeps the delegate reachable while native code may
            /// call it.
            /// </summary>
            static global::System.Delegate cb_iconResForTextChange_IconResForTextChange_Ljava_lang_String_Ljava_lang_String__Ljava_lang_Integer_;
#pragma warning disable 0169
            /// <summary>
            /// Found by name through the third string of the Register attribute below. It builds
            /// the delegate on first use and returns the cached one afterwards. The cast fixes the
            /// delegate to n_IconResForTextChange's shape: four IntPtr arguments and an IntPtr
            /// result.
            /// </summary>
            static Delegate GetIconResForTextChange_Ljava_lang_String_Ljava_lang_String_Handler ()
            {
                if (cb_iconResForTextChange_IconResForTextChange_Ljava_lang_String_Ljava_lang_String__Ljava_lang_Integer_ == null)
                    cb_iconResForTextChange_IconResForTextChange_Ljava_lang_String_Ljava_lang_String__Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_IconResForTextChange_Ljava_lang_String_Ljava_lang_String_);
                return cb_iconResForTextChange_IconResForTextChange_Ljava_lang_String_Ljava_lang_String__Ljava_lang_Integer_;
            }

            /// <summary>
            /// Entry point when Java calls iconResForTextChange on a managed implementation. jnienv
            /// and native__this come first, then one handle per Java argument in parameter order.
            /// </summary>
            static IntPtr n_IconResForTextChange_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_oldText, IntPtr native_newText)
            {
                // DoNotTransfer leaves the incoming local references owned by the Java caller, so
                // nothing in this method deletes them.
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                string oldText = JNIEnv.GetString (native_oldText, JniHandleOwnership.DoNotTransfer)!;
                string newText = JNIEnv.GetString (native_newText, JniHandleOwnership.DoNotTransfer)!;
                // Converts the returned Integer into a new local reference, which is handed back
                // to Java as the method's jobject result.
                IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.IconResForTextChange (oldText, newText));
                return __ret;
            }
#pragma warning restore 0169

            /// <summary>
            /// Managed-to-Java direction: runs when managed code calls a Java-implemented listener
            /// through this wrapper.
            /// </summary>
            [Register ("iconResForTextChange", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Integer;", "GetIconResForTextChange_Ljava_lang_String_Ljava_lang_String_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            public unsafe global::Java.Lang.Integer IconResForTextChange (string oldText, string newText)
            {
                // The key is the Java method name, a dot, then its JNI signature. Here the
                // signature means two Strings in and an Integer out.
                const string __id = "iconResForTextChange.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/Integer;";
                // Each NewString makes a Java string as a local reference. Both are deleted in the
                // finally block even if the Java call throws, so repeated calls do not pile up
                // local references in the current native frame.
                var native_oldText = JNIEnv.NewString (oldText);
                var native_newText = JNIEnv.NewString (newText);
                try {
                    // stackalloc keeps the argument array on the stack for this call only. Slot
                    // order must match the parameter order in the signature.
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue (native_oldText);
                    __args [1] = new JniArgumentValue (native_newText);
                    // InvokeAbstractObjectMethod dispatches through the Java object's own class,
                    // so whichever Java implementation backs this wrapper is the one that runs.
                    var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
                    // TransferLocalRef hands the returned local reference to the new wrapper,
                    // which releases it. The handle must therefore not be deleted here as well.
                    return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
                } finally {
                    JNIEnv.DeleteLocalRef (native_oldText);
                    JNIEnv.DeleteLocalRef (native_newText);
                }
            }

            static Delegate cb_onCardIconTapped_OnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String__V;
#pragma warning disable 0169
            static Delegate GetOnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String_Handler ()
            {
                if (cb_onCardIconTapped_OnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String__V == null)
                    cb_onCardIconTapped_OnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String_);
                return cb_onCardIconTapped_OnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String__V;
            }

            /// <summary>
            /// Three handles follow jnienv and native__this, in the order of the Java parameters:
            /// card data, p1, then extra data.
            /// </summary>
            static void n_OnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardData, IntPtr native_p1, IntPtr native_extraData)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData> (native_cardData, JniHandleOwnership.DoNotTransfer)!;
                global::Java.Lang.Integer p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p1, JniHandleOwnership.DoNotTransfer)!;
                string extraData = JNIEnv.GetString (native_extraData, JniHandleOwnership.DoNotTransfer)!;
                __this.OnCardIconTapped (cardData, p1, extraData);
            }
#pragma warning restore 0169

            [Register ("onCardIconTapped", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Ljava/lang/Integer;Ljava/lang/String;)V", "GetOnCardIconTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Ljava_lang_Integer_Ljava_lang_String_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            public unsafe void OnCardIconTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Java.Lang.Integer p1, string extraData)
            {
                const string __id = "onCardIconTapped.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Ljava/lang/Integer;Ljava/lang/String;)V";
                // Only the String argument needs a new local reference. The card data and p1
                // already have Java handles through their peers.
                var native_extraData = JNIEnv.NewString (extraData);
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [3];
                    // A null card is passed as IntPtr.Zero, which Java receives as null. p1 below
                    // follows the same rule.
                    __args [0] = new JniArgumentValue ((cardData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardData).Handle);
                    __args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
                    __args [2] = new JniArgumentValue (native_extraData);
                    _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    JNIEnv.DeleteLocalRef (native_extraData);
                    // KeepAlive holds cardData and p1 until after the Java call. Without it, a
                    // collection could finalize a peer whose handle is still in __args.
                    global::System.GC.KeepAlive (cardData);
                    global::System.GC.KeepAlive (p1);
                }
            }

            static global::System.Delegate cb_onCardTapped_OnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V;
#pragma warning disable 0169
            static Delegate GetOnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Handler ()
            {
                if (cb_onCardTapped_OnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V == null)
                    cb_onCardTapped_OnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_);
                return cb_onCardTapped_OnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V;
            }

            /// <summary>
            /// Same inbound pattern as the icon-tap entry point, with a single CardData handle.
            /// </summary>
            static void n_OnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardData)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData> (native_cardData, JniHandleOwnership.DoNotTransfer)!;
                __this.OnCardTapped (cardData);
            }
#pragma warning restore 0169

            [Register ("onCardTapped", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V", "GetOnCardTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            public unsafe void OnCardTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData)
            {
                const string __id = "onCardTapped.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                    __args [0] = new JniArgumentValue ((cardData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardData).Handle);
                    // Void methods go through InvokeAbstractVoidMethod and have no result to
                    // convert or release.
                    _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (cardData);
                }
            }

            static global::System.Delegate cb_onEditableFieldFinishedEditing_OnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V;
#pragma warning disable 0169
            static Delegate GetOnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_Handler ()
            {
                if (cb_onEditableFieldFinishedEditing_OnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V == null)
                    cb_onEditableFieldFinishedEditing_OnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_);
                return cb_onEditableFieldFinishedEditing_OnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V;
            }

            /// <summary>
            /// Both the card and the EditText arrive as existing Java objects. They are looked up
            /// as peers, not copied.
            /// </summary>
            static void n_OnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardData, IntPtr native_editText)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData> (native_cardData, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Widget.EditText editText = global::Java.Lang.Object.GetObject<global::Android.Widget.EditText> (native_editText, JniHandleOwnership.DoNotTransfer)!;
                __this.OnEditableFieldFinishedEditing (cardData, editText);
            }
#pragma warning restore 0169

            [Register ("onEditableFieldFinishedEditing", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Landroid/widget/EditText;)V", "GetOnEditableFieldFinishedEditing_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            public unsafe void OnEditableFieldFinishedEditing (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Android.Widget.EditText editText)
            {
                const string __id = "onEditableFieldFinishedEditing.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Landroid/widget/EditText;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue ((cardData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardData).Handle);
                    __args [1] = new JniArgumentValue ((editText == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editText).Handle);
                    _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (cardData);
                    global::System.GC.KeepAlive (editText);
                }
            }

            static global::System.Delegate cb_onEditableFieldTapped_OnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V;
#pragma warning disable 0169
            static Delegate GetOnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_Handler ()
            {
                if (cb_onEditableFieldTapped_OnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V == null)
                    cb_onEditableFieldTapped_OnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_OnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_);
                return cb_onEditableFieldTapped_OnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText__V;
            }

            /// <summary>
            /// Same shape as the finished-editing entry point; only the interface method called at
            /// the end differs.
            /// </summary>
            static void n_OnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardData, IntPtr native_editText)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData> (native_cardData, JniHandleOwnership.DoNotTransfer)!;
                global::Android.Widget.EditText editText = global::Java.Lang.Object.GetObject<global::Android.Widget.EditText> (native_editText, JniHandleOwnership.DoNotTransfer)!;
                __this.OnEditableFieldTapped (cardData, editText);
            }
#pragma warning restore 0169

            [Register ("onEditableFieldTapped", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Landroid/widget/EditText;)V", "GetOnEditableFieldTapped_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Landroid_widget_EditText_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IListenerInvoker, SellaTra")]
            public unsafe void OnEditableFieldTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Android.Widget.EditText editText)
            {
                const string __id = "onEditableFieldTapped.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;Landroid/widget/EditText;)V";
                try {
                    JniArgumentValue* __args = stackalloc JniArgumentValue [2];
                    __args [0] = new JniArgumentValue ((cardData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cardData).Handle);
                    __args [1] = new JniArgumentValue ((editText == null) ? IntPtr.Zero : ((global::Java.Lang.Object) editText).Handle);
                    _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
                } finally {
                    global::System.GC.KeepAlive (cardData);
                    global::System.GC.KeepAlive (editText);
                }
            }

        }

		/// <summary>
		/// The Register name gives this class its own Java type, so each instance is a Java object
		/// that implements Listener. That lets it be passed to Java wherever a Listener is
		/// expected.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView_ListenerImplementor")]
		internal sealed class IListenerImplementor : global::Java.Lang.Object, IListener {

			/// <summary>
			/// Object passed as sender to every raised handler. The constructor stores it.
			/// </summary>
			object sender;

			/// <summary>
			/// The base call gets IntPtr.Zero, so no Java object exists yet. The body creates one
			/// unless the handle was already set.
			/// </summary>
			public unsafe IListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero handle means the Java object already exists and this peer is being
				// attached to it, so creation is skipped. sender is stored only on the path that
				// creates the object.
				if (Handle != IntPtr.Zero)
					return;

				// StartCreateInstance with "()V" runs the Java no-argument constructor of this
				// type. FinishCreateInstance completes construction after SetHandle has bound the
				// handle, so these three calls must stay in this order.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef makes this object own the new reference instead of leaving a
				// loose local reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Handler for the only callback that returns a value. If several delegates are
			/// combined here, the caller gets the last one's result, as with any multicast
			/// delegate.
			/// </summary>
			public CardsCarouselView.IconResForTextChangeHandler IconResForTextChangeHandler;
#pragma warning restore 0649

			/// <summary>
			/// With no handler set, the Java caller gets default, which is a null Integer.
			/// </summary>
			public global::Java.Lang.Integer? IconResForTextChange (string oldText, string newText)
			{
				// Reading the field once into a local means a handler removed on another thread
				// between the test and the call cannot cause a call through null.
				CardsCarouselView.IconResForTextChangeHandler __h = IconResForTextChangeHandler;
				return __h != null ? __h (oldText, newText) : default;
			}

#pragma warning disable 0649
			/// <summary>
			/// Standard EventHandler field. Several handlers can be combined, and each receives the
			/// same EventArgs instance.
			/// </summary>
			public global::System.EventHandler<CardsCarouselView.CardIconTappedEventArgs> OnCardIconTappedHandler;
#pragma warning restore 0649

			/// <summary>
			/// A CardIconTappedEventArgs is built only when a handler exists, so a callback with no
			/// subscriber allocates nothing.
			/// </summary>
			public void OnCardIconTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Java.Lang.Integer? p1, string extraData)
			{
				global::System.EventHandler<CardsCarouselView.CardIconTappedEventArgs> __h = OnCardIconTappedHandler;
				if (__h != null)
					__h (sender, new CardsCarouselView.CardIconTappedEventArgs (cardData, p1, extraData));
			}

#pragma warning disable 0649
			public global::System.EventHandler<CardsCarouselView.CardTappedEventArgs> OnCardTappedHandler;
#pragma warning restore 0649

			public void OnCardTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData)
			{
				global::System.EventHandler<CardsCarouselView.CardTappedEventArgs> __h = OnCardTappedHandler;
				if (__h != null)
					__h (sender, new CardsCarouselView.CardTappedEventArgs (cardData));
			}

#pragma warning disable 0649
			public global::System.EventHandler<CardsCarouselView.EditableFieldFinishedEditingEventArgs> OnEditableFieldFinishedEditingHandler;
#pragma warning restore 0649

			public void OnEditableFieldFinishedEditing (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Android.Widget.EditText editText)
			{
				global::System.EventHandler<CardsCarouselView.EditableFieldFinishedEditingEventArgs> __h = OnEditableFieldFinishedEditingHandler;
				if (__h != null)
					__h (sender, new CardsCarouselView.EditableFieldFinishedEditingEventArgs (cardData, editText));
			}

#pragma warning disable 0649
			public global::System.EventHandler<CardsCarouselView.EditableFieldTappedEventArgs> OnEditableFieldTappedHandler;
#pragma warning restore 0649

			public void OnEditableFieldTapped (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData cardData, global::Android.Widget.EditText editText)
			{
				global::System.EventHandler<CardsCarouselView.EditableFieldTappedEventArgs> __h = OnEditableFieldTappedHandler;
				if (__h != null)
					__h (sender, new CardsCarouselView.EditableFieldTappedEventArgs (cardData, editText));
			}

			/// <summary>
			/// Returns true only when all five handler fields are null; any single set handler
			/// makes it false. It is the same emptiness test the UI listener's implementor uses to
			/// decide when UiListener is cleared.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListenerImplementor value)
			{
				if (value.IconResForTextChangeHandler != null)
					return false;
				if (value.OnCardIconTappedHandler != null)
					return false;
				if (value.OnCardTappedHandler != null)
					return false;
				if (value.OnEditableFieldFinishedEditingHandler != null)
					return false;
				if (value.OnEditableFieldTappedHandler != null)
					return false;
				return true;
			}
		}
    }
}
