/*
 * Lets .NET code and Java code call each other across JNI for two Java interfaces: one that
 * supplies a card's display data, and one for a card sub-view that holds a listener and accepts
 * card data. Each invoker class works in two directions. Its public members look up a Java method
 * by name and JNI signature in a shared static peer-members table and invoke it on the wrapped
 * Java object. Its static n_ methods are callbacks that Java reaches through JNI; they find the
 * .NET peer with GetObject and read or write the matching member. The callback delegates are
 * created on first request and then cached in static fields. References are handled differently in
 * each direction. Results coming back from Java are wrapped with TransferLocalRef, so their local
 * reference is released. Handles that Java passes in are wrapped with DoNotTransfer, because the
 * JNI caller still owns them.
 */
using System;
using Android.Runtime;
using Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel;
using Java.Lang;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel {
	/// <summary>
	/// Wraps an existing Java object that implements CardData, so .NET code can read its values
	/// through ICardData. DoNotGenerateAcw means no Java callable wrapper is generated for this
	/// class; it only adapts objects that already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData", DoNotGenerateAcw=true)]
	internal class ICardDataInvoker : global::Java.Lang.Object, ICardData {
		/// <summary>
		/// The single members table for this invoker, keyed by the Java type name. Every getter
		/// below resolves its Java method through it, and JniPeerMembers and ThresholdClass return
		/// data from it, so all of them always refer to the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData", typeof (ICardDataInvoker));

		/// <summary>
		/// Cached JNI callback delegates, one per getter. Each one stays null until its
		/// Get...Handler runs for the first time; after that, the same delegate is returned on
		/// every later request.
		/// </summary>
		static System.Delegate cb_getBackgroundColor_GetBackgroundColor_I;
		static System.Delegate cb_getCardHeight_GetCardHeight_I;
		static System.Delegate cb_getContentDescription_GetContentDescription_Ljava_lang_String_;
		static System.Delegate cb_getErrorColor_GetErrorColor_I;
		static System.Delegate cb_getIconRes_GetIconRes_Ljava_lang_Integer_;
		static System.Delegate cb_getItemId_GetItemId_Ljava_lang_String_;
		static System.Delegate cb_getShowError_GetShowError_Z;
		static System.Delegate cb_getTitle_GetTitle_Ljava_lang_String_;

		/// <summary>
		/// The JNI class handle of the Java CardData type, read from the same members table.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report the Java class and managed type this peer is
		/// bound to. Java.Lang.Object compares them against the runtime type when it decides how to
		/// dispatch calls.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts a JNI handle that already exists. The transfer argument says whether this wrapper
		/// takes ownership of that reference or leaves it with the caller.
		/// </summary>
		public ICardDataInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The same lazy pattern is used for every handler. It wraps n_GetBackgroundColor in a
		/// delegate whose shape, _JniMarshal_PP_I, matches the native signature: JNIEnv pointer,
		/// this pointer, int result. JNINativeWrapper.CreateDelegate adds exception marshalling
		/// around the call.
		/// </summary>
		static System.Delegate GetGetBackgroundColorHandler ()
		{
			if (cb_getBackgroundColor_GetBackgroundColor_I == null)
				cb_getBackgroundColor_GetBackgroundColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetBackgroundColor));
			return cb_getBackgroundColor_GetBackgroundColor_I;
		}

		/// <summary>
		/// Handles a call from Java into a .NET implementation. The incoming this handle still
		/// belongs to the JNI frame, so it is looked up with DoNotTransfer and left untouched. The
		/// int result passes back to Java unchanged.
		/// </summary>
		static int n_GetBackgroundColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BackgroundColor;
		}

		public unsafe int BackgroundColor {
			get {
				// "getBackgroundColor.()I" is the Java method name joined to its JNI signature: no
				// parameters, int return. The abstract-method invoke dispatches virtually on the
				// Java object. The arguments are null because the method takes none.
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractInt32Method ("getBackgroundColor.()I", this, null);
				return __rm;
			}
		}

		static System.Delegate GetGetCardHeightHandler ()
		{
			if (cb_getCardHeight_GetCardHeight_I == null)
				cb_getCardHeight_GetCardHeight_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCardHeight));
			return cb_getCardHeight_GetCardHeight_I;
		}

		/// <summary>
		/// Same path as n_GetBackgroundColor, but it reads CardHeight. Any int goes back to Java as
		/// it is; this code does no range checking.
		/// </summary>
		static int n_GetCardHeight (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CardHeight;
		}

		public unsafe int CardHeight {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractInt32Method ("getCardHeight.()I", this, null);
				return __rm;
			}
		}

		static System.Delegate GetGetContentDescriptionHandler ()
		{
			if (cb_getContentDescription_GetContentDescription_Ljava_lang_String_ == null)
				cb_getContentDescription_GetContentDescription_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetContentDescription));
			return cb_getContentDescription_GetContentDescription_Ljava_lang_String_;
		}

		/// <summary>
		/// Returns the .NET string to Java as a new Java string. NewString creates a local
		/// reference, which the JNI caller receives as the method result.
		/// </summary>
		static IntPtr n_GetContentDescription (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ContentDescription);
		}

		public unsafe string ContentDescription {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractObjectMethod ("getContentDescription.()Ljava/lang/String;", this, null);
				// GetString copies the Java string into a .NET string. With TransferLocalRef, it
				// then releases the local reference the call returned, so repeated reads do not
				// accumulate references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static System.Delegate GetGetErrorColorHandler ()
		{
			if (cb_getErrorColor_GetErrorColor_I == null)
				cb_getErrorColor_GetErrorColor_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetErrorColor));
			return cb_getErrorColor_GetErrorColor_I;
		}

		static int n_GetErrorColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ErrorColor;
		}

		public unsafe int ErrorColor {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractInt32Method ("getErrorColor.()I", this, null);
				return __rm;
			}
		}

		static System.Delegate GetGetIconResHandler ()
		{
			if (cb_getIconRes_GetIconRes_Ljava_lang_Integer_ == null)
				cb_getIconRes_GetIconRes_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetIconRes));
			return cb_getIconRes_GetIconRes_Ljava_lang_Integer_;
		}

		/// <summary>
		/// IconRes is a boxed Integer rather than an int. ToLocalJniHandle therefore hands Java a
		/// fresh local reference to that object, instead of a primitive value.
		/// </summary>
		static IntPtr n_GetIconRes (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IconRes);
		}

		public unsafe global::Java.Lang.Integer IconRes {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractObjectMethod ("getIconRes.()Ljava/lang/Integer;", this, null);
				// The signature returns java.lang.Integer, so the Java side may return null.
				// GetObject turns a null handle into a null wrapper, and that null passes straight
				// through to the caller.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static System.Delegate GetGetItemIdHandler ()
		{
			if (cb_getItemId_GetItemId_Ljava_lang_String_ == null)
				cb_getItemId_GetItemId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetItemId));
			return cb_getItemId_GetItemId_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string marshalling as n_GetContentDescription, applied to ItemId.
		/// </summary>
		static IntPtr n_GetItemId (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ItemId);
		}

		public unsafe string ItemId {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractObjectMethod ("getItemId.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static System.Delegate GetGetShowErrorHandler ()
		{
			if (cb_getShowError_GetShowError_Z == null)
				cb_getShowError_GetShowError_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetShowError));
			return cb_getShowError_GetShowError_Z;
		}

		/// <summary>
		/// The JNI signature letter Z maps Java boolean to .NET bool. This is the only boolean
		/// member of the card data.
		/// </summary>
		static bool n_GetShowError (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowError;
		}

		public unsafe bool ShowError {
			get {
				// InvokeAbstractBooleanMethod matches the ()Z signature. Using an Int32 or Object
				// invoke here would not match the Java method's return type.
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractBooleanMethod ("getShowError.()Z", this, null);
				return __rm;
			}
		}

		static System.Delegate GetGetTitleHandler ()
		{
			if (cb_getTitle_GetTitle_Ljava_lang_String_ == null)
				cb_getTitle_GetTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetTitle));
			return cb_getTitle_GetTitle_Ljava_lang_String_;
		}

		/// <summary>
		/// Same string marshalling as the other string callbacks, applied to Title.
		/// </summary>
		static IntPtr n_GetTitle (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardData> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Title);
		}

		public unsafe string Title {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData.InstanceMethods.InvokeAbstractObjectMethod ("getTitle.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardSubView']"
	[global::Android.Runtime.Register ("mono/internal/com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView", DoNotGenerateAcw=true)]
	[global::System.Obsolete ("Use the 'Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubView' type. This class will be removed in a future release.")]
	public abstract class CardSubView : global::Java.Lang.Object {
		/// <summary>
		/// Because this constructor is internal, code outside this assembly can neither create nor
		/// derive from this class. The class declares no members of its own.
		/// </summary>
		internal CardSubView ()
		{
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardSubView']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView", "", "Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubViewInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {
		"C extends com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardData",})]
	public interface ICardSubView : IJavaObject, IJavaPeerable 	{
		// The members table for the ICardSubView interface. The static constructor below assigns
		// it before the interface type is first used.
		private static readonly JniPeerMembers _members;

		static ICardSubView ()
		{
			_members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView", typeof (ICardSubView), true);
		}

		// The Register attributes bind this getter and setter to the Java getListener and
		// setListener methods. Each connector string names the invoker handler method that the
		// runtime calls to obtain the callback delegate for that direction.
		CardsCarouselView.IListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardSubView']/method[@name='getListener' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getListener", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;", "GetGetListenerHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubViewInvoker, SellaTra")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardSubView']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel.CardsCarouselView.Listener']]"
			[global::Android.Runtime.Register ("setListener", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;)V", "GetSetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubViewInvoker, SellaTra")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardSubView']/method[@name='setCardData' and count(parameter)=1 and parameter[1][@type='C']]"
		[global::Android.Runtime.Register ("setCardData", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V", "GetSetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Handler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubViewInvoker, SellaTra")]
		void SetCardData (global::Java.Lang.Object cardData);

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/interface[@name='CardSubView']/class[@name='CardSubView.Companion']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// The members table for the Java CardSubView$Companion class. This wrapper exposes no
			/// Java methods; it only carries a handle to that class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView$Companion", typeof (Companion));

			/// <summary>
			/// The JNI class handle for the companion type, taken from the companion's own members
			/// table, not the interface's.
			/// </summary>
			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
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
			/// Being internal, this constructor lets only this assembly wrap an existing companion
			/// handle; outside code cannot create one directly.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	/// <summary>
	/// Wraps a Java object that implements CardSubView when no .NET implementation is bound to it.
	/// The listener and card-data calls go to Java through the members table.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView", DoNotGenerateAcw=true)]
	internal class ICardSubViewInvoker : global::Java.Lang.Object, ICardSubView {
		static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView", typeof (ICardSubViewInvoker));

		/// <summary>
		/// Cached callback delegates for getListener, setListener and setCardData. Each is filled
		/// in the first time its handler method is requested, then reused.
		/// </summary>
		static System.Delegate cb_getListener_GetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_;
		static System.Delegate cb_setListener_SetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener__V;
		static System.Delegate cb_setCardData_SetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V;

		static IntPtr java_class_ref {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView.ManagedPeerType; }
		}

		public ICardSubViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// This is the method named in the connector string on the ICardSubView.Listener getter.
		/// The runtime calls it to get the delegate it binds to Java getListener.
		/// </summary>
		static System.Delegate GetGetListenerHandler ()
		{
			if (cb_getListener_GetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_ == null)
				cb_getListener_GetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetListener));
			return cb_getListener_GetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_;
		}

		static IntPtr n_GetListener (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardSubView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives Java a new local reference to the listener's Java object, which the JNI caller
			// receives as the return value.
			return JNIEnv.ToLocalJniHandle (__this.Listener);
		}

		static System.Delegate GetSetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_Handler ()
		{
			if (cb_setListener_SetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener__V == null)
				cb_setListener_SetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_));
			return cb_setListener_SetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener__V;
		}

		/// <summary>
		/// Handles Java calling setListener on a .NET implementation. Both handles belong to the
		/// caller, so both are wrapped with DoNotTransfer. A null listener handle becomes a null
		/// value, and that null is assigned as is.
		/// </summary>
		static void n_SetListener_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_Listener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardSubView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var value = global::Java.Lang.Object.GetObject<CardsCarouselView.IListener> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Listener = value;
		}

		public unsafe CardsCarouselView.IListener Listener {
			get {
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView.InstanceMethods.InvokeAbstractObjectMethod ("getListener.()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;", this, null);
				// The returned local reference is adopted and released by the wrapper. A listener
				// implemented in .NET comes back as its existing managed peer.
				return global::Java.Lang.Object.GetObject<CardsCarouselView.IListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				try {
					// Uses a single argument slot on the stack, so the call makes no heap
					// allocation.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The listener's own handle is passed directly, without creating a new local
					// reference. The cast means the value must derive from Java.Lang.Object. A
					// null value is sent as a null Java reference.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView.InstanceMethods.InvokeAbstractVoidMethod ("setListener.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;)V", this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call has returned, so its
					// handle cannot be released while Java is still using it.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static System.Delegate GetSetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_Handler ()
		{
			if (cb_setCardData_SetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V == null)
				cb_setCardData_SetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_));
			return cb_setCardData_SetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData__V;
		}

		/// <summary>
		/// Since the Java parameter is the type variable C, the incoming card data is wrapped only
		/// as Java.Lang.Object. Code receiving it must cast it to the type it expects.
		/// </summary>
		static void n_SetCardData_Lcom_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cardData)
		{
			var __this = global::Java.Lang.Object.GetObject<ICardSubView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var cardData = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_cardData, JniHandleOwnership.DoNotTransfer);
			__this.SetCardData (cardData);
		}

		public unsafe void SetCardData (global::Java.Lang.Object cardData)
		{
			// Unlike the Listener setter, this creates a new local reference for the argument.
			// That reference is owned here and must be freed after the call.
			IntPtr native_cardData = JNIEnv.ToLocalJniHandle (cardData);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_cardData);
				_members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardSubView.InstanceMethods.InvokeAbstractVoidMethod ("setCardData.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardData;)V", this, __args);
			} finally {
				// Deletes the local reference in every case, even when the Java call throws.
				// Otherwise each call would leave one more entry in the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_cardData);
				// Keeps cardData reachable until after the call and the cleanup, so its underlying
				// Java object stays valid while Java uses it.
				global::System.GC.KeepAlive (cardData);
			}
		}
	}
}
