/*
 * Lets managed code call a Java button object through JNI, and lets Java call into a managed
 * implementation of the same button interface. Calls from managed code go through the instance
 * members: each one packs its arguments into a JNI argument array and invokes the abstract Java
 * method, named by a "name.descriptor" string, through one shared static peer-members table. Calls
 * from Java arrive at the static n_ methods, which resolve the managed object behind the raw
 * handle and forward to the matching interface member. The Get...Handler methods create the
 * delegate for each n_ method on first request and cache it in a static field.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/interface[@name='EvsanixButton']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButton", DoNotGenerateAcw=true)]
	internal class IEvsanixButtonInvoker : global::Java.Lang.Object, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton {
		/// <summary>
		/// Single table shared by every member below: it holds the Java class reference and caches
		/// method IDs looked up by their "name.descriptor" strings. The typeof argument ties it to
		/// this invoker as the managed peer type, and it is built once when the type is first used.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButton", typeof (IEvsanixButtonInvoker));

		/// <summary>
		/// Returns the raw JNI class handle from the shared table; it is the same handle that
		/// ThresholdClass returns.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this type's table, so every member lookup resolves
		/// against the button interface's class and not a generic object class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton; }
		}

		/// <summary>
		/// Reports the interface's class handle as this wrapper's threshold class, the Java-side
		/// counterpart of ThresholdType below.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed peer type recorded in the shared table, which is this invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a Java object. The transfer flag tells
		/// the base whether to take over the incoming reference or leave the caller's reference
		/// alone.
		/// </summary>
		public IEvsanixButtonInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Stays null until the runtime first asks for this callback. If two threads race here,
		/// each builds an equivalent delegate and one write overwrites the other, so both callers
		/// still get a working callback.
		/// </summary>
		static Delegate? cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_;
		/// <summary>
		/// Wraps n_GetButtonStyle in a _JniMarshal_PP_L delegate, whose shape matches the method:
		/// environment and object pointers in, one object handle out. Every later Get...Handler
		/// follows this lazy create-and-cache pattern with its own field.
		/// </summary>
		static Delegate GetGetButtonStyleHandler ()
		{
			if (cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_ == null)
				cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetButtonStyle));
			return cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_;
		}

		/// <summary>
		/// Entry point when Java calls getButtonStyle on an object whose implementation is managed.
		/// native__this is the Java object being called.
		/// </summary>
		static IntPtr n_GetButtonStyle (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the JNI caller and must not be
			// released here. The lookup finds the managed peer for that handle or wraps it. The !
			// only silences the compiler, so a null result would fail on the next line.
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands Java a new local reference to the managed result, which the Java caller then
			// owns.
			return JNIEnv.ToLocalJniHandle (__this.ButtonStyle);
		}

		static Delegate? cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V;
		static Delegate GetSetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_Handler ()
		{
			if (cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V == null)
				cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_));
			return cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V;
		}

		/// <summary>
		/// Setter entry point from Java. native_value is the argument handle, which is borrowed
		/// from the caller like native__this.
		/// </summary>
		static void n_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A Java null argument yields a null reference here. The ! adds no runtime check, so
			// null reaches the ButtonStyle setter unchanged.
			var value = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.ButtonStyle = value;
		}

		/// <summary>
		/// Calls from managed code toward the Java object. The getter and setter each cross JNI
		/// once per access, so nothing is cached on the managed side.
		/// </summary>
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle ButtonStyle {
			get {
				// The id is the Java method name, a dot and its exact JNI descriptor. If the
				// descriptor does not match the Java method, the lookup fails when the member is
				// first used.
				const string __id = "getButtonStyle.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;";
				// The abstract invoke dispatches virtually to whichever Java class implements the
				// interface. The getter takes no arguments, so it passes null for the argument
				// array, and the call returns a local reference.
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// TransferLocalRef lets the wrapper take over the returned local reference and
				// release it, so repeated reads do not pile up local references in the current JNI
				// frame.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setButtonStyle.(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;)V";
				try {
					// One stack slot holds the single argument. It needs the unsafe context and is
					// freed when the setter returns.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A managed null is sent as a zero handle, which Java receives as null. Any
					// other value is cast to Java.Lang.Object to read its JNI handle.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed wrapper reachable until the Java call returns. Otherwise
					// the collector could finalize it mid-call and release the handle already
					// copied into __args. Placing it in finally also covers a call that throws.
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// ButtonType repeats the ButtonStyle pattern exactly; only the Java type named in the
		/// descriptors differs.
		/// </summary>
		static Delegate? cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_;
		static Delegate GetGetButtonTypeHandler ()
		{
			if (cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_ == null)
				cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetButtonType));
			return cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_;
		}

		static IntPtr n_GetButtonType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ButtonType);
		}

		static Delegate? cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V;
		static Delegate GetSetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_Handler ()
		{
			if (cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V == null)
				cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_));
			return cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V;
		}

		static void n_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.ButtonType = value;
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType ButtonType {
			get {
				const string __id = "getButtonType.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;";
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setButtonType.(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Icon uses the Android framework Drawable class, so the wrappers returned here are
		/// ordinary platform drawables resolved through the same GetObject path.
		/// </summary>
		static Delegate? cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_;
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_ == null)
				cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetIcon));
			return cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_;
		}

		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Icon);
		}

		static Delegate? cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V;
		static Delegate GetSetIcon_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V == null)
				cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetIcon_Landroid_graphics_drawable_Drawable_));
			return cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V;
		}

		static void n_SetIcon_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.Icon = value;
		}

		public unsafe global::Android.Graphics.Drawables.Drawable Icon {
			get {
				const string __id = "getIcon.()Landroid/graphics/drawable/Drawable;";
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setIcon.(Landroid/graphics/drawable/Drawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// IconTintColor is a boxed java.lang.Integer and not a primitive int, so both directions
		/// can carry null as well as a number.
		/// </summary>
		static Delegate? cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_;
		static Delegate GetGetIconTintColorHandler ()
		{
			if (cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_ == null)
				cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetIconTintColor));
			return cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_;
		}

		static IntPtr n_GetIconTintColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.IconTintColor);
		}

		static Delegate? cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V;
		static Delegate GetSetIconTintColor_Ljava_lang_Integer_Handler ()
		{
			if (cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V == null)
				cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetIconTintColor_Ljava_lang_Integer_));
			return cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V;
		}

		/// <summary>
		/// The argument is named p0 here and not value, but it is handled the same way: borrowed,
		/// wrapped, and forwarded even when null.
		/// </summary>
		static void n_SetIconTintColor_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.IconTintColor = p0;
		}

		/// <summary>
		/// Reading returns a Java Integer wrapper and not a managed int, so callers unbox it
		/// themselves and must allow for a null result.
		/// </summary>
		public unsafe global::Java.Lang.Integer IconTintColor {
			get {
				const string __id = "getIconTintColor.()Ljava/lang/Integer;";
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setIconTintColor.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// SizeCategory follows the same object-handle pattern as ButtonStyle and ButtonType.
		/// </summary>
		static Delegate? cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_;
		static Delegate GetGetSizeCategoryHandler ()
		{
			if (cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_ == null)
				cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetSizeCategory));
			return cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_;
		}

		static IntPtr n_GetSizeCategory (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SizeCategory);
		}

		static Delegate? cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V;
		static Delegate GetSetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_Handler ()
		{
			if (cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V == null)
				cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_));
			return cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V;
		}

		static void n_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var value = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SizeCategory = value;
		}

		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory SizeCategory {
			get {
				const string __id = "getSizeCategory.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;";
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			set {
				const string __id = "setSizeCategory.(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		static Delegate? cb_getText_GetText_Ljava_lang_String_;
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText_GetText_Ljava_lang_String_ == null)
				cb_getText_GetText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetText));
			return cb_getText_GetText_Ljava_lang_String_;
		}

		/// <summary>
		/// JNIEnv.NewString copies the managed string into a new Java string and returns its local
		/// reference to the Java caller.
		/// </summary>
		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Text);
		}

		static Delegate? cb_setText_SetText_Ljava_lang_String__V;
		static Delegate GetSetText_Ljava_lang_String_Handler ()
		{
			if (cb_setText_SetText_Ljava_lang_String__V == null)
				cb_setText_SetText_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetText_Ljava_lang_String_));
			return cb_setText_SetText_Ljava_lang_String__V;
		}

		static void n_SetText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java characters into a managed string and leaves the borrowed
			// reference alone. A Java null comes back as null, and the ! below passes it to the
			// setter unchecked.
			string? value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.Text = value!;
		}

		/// <summary>
		/// Text maps to java.lang.String, so it is copied across in each direction and not wrapped
		/// the way the other properties are.
		/// </summary>
		public unsafe string? Text {
			get {
				const string __id = "getText.()Ljava/lang/String;";
				var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Copies the returned Java string and releases its local reference in one step,
				// giving null when Java returned null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "setText.(Ljava/lang/String;)V";
				// This local reference is created here and owned by this setter, which is why it
				// is deleted afterwards and not kept alive. A managed string has no Java handle to
				// protect.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Deleting the reference in finally frees the local reference slot even when
					// the Java call throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate? cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_;
		static Delegate GetGet_viewHandler ()
		{
			if (cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_ == null)
				cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Get_view));
			return cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_;
		}

		/// <summary>
		/// get_view has only a getter callback and no setter, so Java can read the view through a
		/// managed implementation but not replace it.
		/// </summary>
		static IntPtr n_Get_view (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Get_view ());
		}

		/// <summary>
		/// Returns the view as a wrapped Java object and takes over the local reference the call
		/// returns, like the property getters.
		/// </summary>
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView Get_view ()
		{
			const string __id = "get_view.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView;";
			var __rm = _members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		static Delegate? cb_setButtonEnabled_SetButtonEnabled_Z_V;
		static Delegate GetSetButtonEnabled_ZHandler ()
		{
			if (cb_setButtonEnabled_SetButtonEnabled_Z_V == null)
				cb_setButtonEnabled_SetButtonEnabled_Z_V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetButtonEnabled_Z));
			return cb_setButtonEnabled_SetButtonEnabled_Z_V;
		}

		/// <summary>
		/// The boolean arrives as a JNI primitive, so there is no handle to resolve for it; only
		/// the target object is looked up.
		/// </summary>
		static void n_SetButtonEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.SetButtonEnabled (enabled);
		}

		/// <summary>
		/// A primitive argument holds no Java reference, so this method needs no try/finally or
		/// KeepAlive, unlike the object-taking setters.
		/// </summary>
		public unsafe void SetButtonEnabled (bool enabled)
		{
			const string __id = "setButtonEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (enabled);
			_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		static Delegate? cb_setIconRes_SetIconRes_Ljava_lang_Integer__V;
		static Delegate GetSetIconRes_Ljava_lang_Integer_Handler ()
		{
			if (cb_setIconRes_SetIconRes_Ljava_lang_Integer__V == null)
				cb_setIconRes_SetIconRes_Ljava_lang_Integer__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetIconRes_Ljava_lang_Integer_));
			return cb_setIconRes_SetIconRes_Ljava_lang_Integer__V;
		}

		/// <summary>
		/// Resolves the boxed Integer argument like the tint callback. A Java null becomes a null
		/// reference that SetIconRes accepts, since its parameter is nullable.
		/// </summary>
		static void n_SetIconRes_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIconRes (p0);
		}

		/// <summary>
		/// Accepts a boxed Integer that may be null. A null is sent to Java as a zero handle,
		/// exactly as the object setters do.
		/// </summary>
		public unsafe void SetIconRes (global::Java.Lang.Integer? p0)
		{
			const string __id = "setIconRes.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_setTextRes_SetTextRes_Ljava_lang_Integer__V;
		static Delegate GetSetTextRes_Ljava_lang_Integer_Handler ()
		{
			if (cb_setTextRes_SetTextRes_Ljava_lang_Integer__V == null)
				cb_setTextRes_SetTextRes_Ljava_lang_Integer__V = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetTextRes_Ljava_lang_Integer_));
			return cb_setTextRes_SetTextRes_Ljava_lang_Integer__V;
		}

		/// <summary>
		/// Mirrors the icon-resource callback, forwarding the possibly-null boxed Integer to
		/// SetTextRes.
		/// </summary>
		static void n_SetTextRes_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.SetTextRes (p0);
		}

		/// <summary>
		/// Same argument handling as SetIconRes: a single boxed Integer, passed as null or by its
		/// handle, and kept reachable until the call returns.
		/// </summary>
		public unsafe void SetTextRes (global::Java.Lang.Integer? p0)
		{
			const string __id = "setTextRes.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members_com_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButton.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Integer wrapper, and through it the handle in __args, alive until
				// setTextRes returns or throws.
				global::System.GC.KeepAlive (p0);
			}
		}

	}
}
