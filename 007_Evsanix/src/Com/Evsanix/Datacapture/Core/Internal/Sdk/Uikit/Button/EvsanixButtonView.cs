/*
 * Wraps a Java button view, built on LinearLayout, so .NET code can construct it, read and write
 * its style, type, size category, icon, icon tint and text, and enable it or set its icon or text
 * from boxed resource integers. Every managed member forwards to the Java method of the same role
 * through the shared _members table. Arguments are passed as raw JNI values, and returned
 * references are turned back into managed wrappers or strings. In the other direction, each
 * overridable member has a lazily built static delegate and an n_ entry point, so Java calls on a
 * managed subclass reach the managed override. Constructors create the Java object only when the
 * peer does not already have one.
 */
using Android;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Java.Interop;
using System;
using System.Text;
namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView", DoNotGenerateAcw=true)]
	public class EvsanixButtonView : global::Android.Widget.LinearLayout, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.IEvsanixButton {
		/// <summary>
		/// The one JNI binding table for this class. It resolves the Java class by name once and
		/// caches constructor and method IDs under the "name.signature" strings used below, so
		/// every forwarded call goes through it. Pairing the class name with
		/// typeof(EvsanixButtonView) lets the table tell an exact instance of this wrapper from a
		/// managed subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView", typeof (EvsanixButtonView));

		/// <summary>
		/// Raw JNI handle of the Java class, for code that needs the class object itself. It reads
		/// the same cached peer type that _members holds, so it stays valid for as long as _members
		/// does.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this makes the inherited Java.Lang.Object and LinearLayout machinery use
			// this class's table instead of a base class's table. Calls that start in base members
			// then resolve against this Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Together with ThresholdType, this tells the runtime which Java class and managed
			// type this wrapper was built for. When an instance's runtime type is a managed
			// subclass, base calls can then be sent non-virtually to this class's Java code, so an
			// override that calls base does not land back in itself.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type registered with _members, which is typeof(EvsanixButtonView) and
			// never a subclass type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The runtime uses it
		/// when a handle comes back from Java with no live managed peer, and transfer states
		/// whether this wrapper takes over that reference.
		/// </summary>
		protected EvsanixButtonView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/constructor[@name='EvsanixButtonView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe EvsanixButtonView (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passes IntPtr.Zero, so Handle is non-zero here only when the Java side
			// has already built the object and is activating this managed peer. Returning early
			// avoids creating a second Java object for the same wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The try/finally keeps the argument wrappers reachable until the Java constructor has
			// returned, including when it throws.
			try {
				// One JNI argument slot on the stack. It holds only a raw handle, which is why the
				// managed argument must be kept alive separately in the finally block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context reaches Java as a null reference (IntPtr.Zero). Otherwise the
				// handle of the existing Java object behind the wrapper is passed.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Starts creating the Java instance with the constructor that matches this
				// signature. GetType() rather than the declaring type is passed, so a managed
				// subclass is created as its own Java class and not as the plain button class.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// Takes over the returned local reference as this peer's own reference and binds
				// the two together, so Handle is non-zero from here on and Java callbacks on this
				// object find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the creation begun by StartCreateInstance, with the same signature and
				// arguments. It runs after SetHandle, so the peer is already bound to the Java
				// object when it is called.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Only the raw handle of context was copied into __args. Without this call the
				// collector could finalize the wrapper, and with it the Java reference, while the
				// JNI call is still running.
				GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/constructor[@name='EvsanixButtonView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe EvsanixButtonView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation check as in the one-argument constructor: a peer that Java has
			// already created returns without allocating again.
			if (Handle != IntPtr.Zero)
				return;

			// Same create-then-bind sequence as the one-argument constructor, with two reference
			// arguments.
			try {
				// Two stack slots, in the Java parameter order: context, then attrs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null attrs is passed to Java as a null reference, the same way as a null
				// context.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// The three-part signature must match the Java constructor exactly, or the
				// constructor lookup in _members fails at call time.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				// From here Handle is non-zero and the peer owns the reference.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				// Both reference arguments must stay reachable, because only their handles were
				// passed.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/constructor[@name='EvsanixButtonView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe EvsanixButtonView (global::Android.Content.Context? context, global::Android.Util.IAttributeSet? attrs, int defStyleAttr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same activation check: when Java built the object first, no second instance is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Three slots in Java parameter order: context, attrs, then the int style
				// attribute.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// A null attrs becomes a Java null reference.
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				// defStyleAttr is a plain int copied into the slot by value, so unlike the two
				// references it needs no KeepAlive in the finally block.
				__args [2] = new JniArgumentValue (defStyleAttr);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				// Binds the new Java object to this peer before creation is completed.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				// Keeps context alive across the JNI call; attrs is handled the same way below.
				GC.KeepAlive (context);
				GC.KeepAlive (attrs);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getButtonStyle. It stays null until the
		/// handler below is first asked for it.
		/// </summary>
		static Delegate? cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the ButtonStyle getter. The runtime calls it when it
		/// binds the native method for a managed subclass. The delegate is built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate GetGetButtonStyleHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetButtonStyle so that exceptions thrown by
			// managed code are handled at the JNI boundary instead of unwinding through Java
			// frames.
			if (cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_ == null)
				cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetButtonStyle);
			return cb_getButtonStyle_GetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_;
		}

		/// <summary>
		/// The entry point that Java calls. jnienv is the calling thread's JNI environment,
		/// native__this is the Java object, and the return value is a JNI reference.
		/// </summary>
		static IntPtr n_GetButtonStyle (IntPtr jnienv, IntPtr native__this)
		{
			// Finds or creates the managed peer for the Java object. DoNotTransfer is used because
			// the reference belongs to the Java caller and must not be released here.
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the managed virtual property, so a subclass override runs. The result
			// goes back to Java as a new local reference, and a null result becomes a null
			// reference.
			return JNIEnv.ToLocalJniHandle (__this.ButtonStyle);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java-to-managed calls of setButtonStyle, built lazily like the
		/// getter's delegate.
		/// </summary>
		static Delegate? cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the ButtonStyle setter, and resolved by the runtime
		/// only for managed subclasses.
		/// </summary>
		static Delegate GetSetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_Handler ()
		{
			if (cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V == null)
				cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_);
			return cb_setButtonStyle_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle__V;
		}

		/// <summary>
		/// native_value is the style object Java passed in, as a raw reference that the caller
		/// still owns.
		/// </summary>
		static void n_SetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming reference without taking ownership of it. If a managed wrapper
			// already exists for that Java object, that same instance is returned.
			var value = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle> (native_value, JniHandleOwnership.DoNotTransfer)!;
			// Assigns through the virtual property. A subclass override runs; without one, the
			// base setter below forwards the call back to the Java implementation.
			__this.ButtonStyle = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each access makes a JNI call, so the value is always the Java object's current style and
		/// is never cached on the managed side.
		/// </summary>
		public virtual unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle? ButtonStyle {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='getButtonStyle' and count(parameter)=0]"
			[Register ("getButtonStyle", "()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;", "GetGetButtonStyleHandler")]
			get {
				// The "javaName.signature" key under which _members finds and caches the method
				// ID. The signature must match the Java method exactly, or the lookup fails when
				// the getter is first called.
				const string __id = "getButtonStyle.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;";
				// Virtual dispatch with no arguments, hence null. For a managed subclass the call
				// goes non-virtually to this class's Java method, so an override that calls base
				// does not recurse.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef consumes the returned local reference. A Java null becomes a C#
				// null, and an object that already has a wrapper comes back as that same wrapper.
				return global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonStyle> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setButtonStyle' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.uikit.button.EvsanixButtonStyle']]"
			[Register ("setButtonStyle", "(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;)V", "GetSetButtonStyle_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonStyle_Handler")]
			set {
				// Key for the setter's method ID; the V in the signature marks the void return.
				const string __id = "setButtonStyle.(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonStyle;)V";
				// The try/finally keeps value alive until the Java call returns, even if the call
				// throws.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Assigning null sends a Java null reference, so the Java method decides what
					// a missing style means.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					// Virtual void call with the single argument slot.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// value's handle was copied as a raw pointer, so the wrapper must not be
					// collected before the call ends.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of getButtonType, built lazily the same way as the style
		/// delegates.
		/// </summary>
		static Delegate? cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the ButtonType getter.
		/// </summary>
		static Delegate GetGetButtonTypeHandler ()
		{
			if (cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_ == null)
				cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetButtonType);
			return cb_getButtonType_GetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_;
		}

		/// <summary>
		/// Java-side entry for getButtonType on a managed subclass.
		/// </summary>
		static IntPtr n_GetButtonType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed property's result as a fresh local reference, or a null
			// reference when it is null.
			return JNIEnv.ToLocalJniHandle (__this.ButtonType);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setButtonType.
		/// </summary>
		static Delegate? cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the ButtonType setter.
		/// </summary>
		static Delegate GetSetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_Handler ()
		{
			if (cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V == null)
				cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_);
			return cb_setButtonType_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType__V;
		}

		static void n_SetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java argument without taking its reference, then assigns through the
			// virtual property.
			var value = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.ButtonType = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern as ButtonStyle, with the button type as the value.
		/// </summary>
		public virtual unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType? ButtonType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='getButtonType' and count(parameter)=0]"
			[Register ("getButtonType", "()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;", "GetGetButtonTypeHandler")]
			get {
				const string __id = "getButtonType.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;";
				// No arguments are passed, so the argument pointer is null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Consumes the local reference; a Java null gives a C# null.
				return global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setButtonType' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.uikit.button.EvsanixButtonType']]"
			[Register ("setButtonType", "(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;)V", "GetSetButtonType_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonType_Handler")]
			set {
				const string __id = "setButtonType.(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonType;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the wrapper alive across the JNI call.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of getIcon.
		/// </summary>
		static Delegate? cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the Icon getter.
		/// </summary>
		static Delegate GetGetIconHandler ()
		{
			if (cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_ == null)
				cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIcon);
			return cb_getIcon_GetIcon_Landroid_graphics_drawable_Drawable_;
		}

		static IntPtr n_GetIcon (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands the managed Drawable back to Java as a new local reference; null maps to a
			// null reference.
			return JNIEnv.ToLocalJniHandle (__this.Icon);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setIcon.
		/// </summary>
		static Delegate? cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V;
#pragma warning disable 0169
		static Delegate GetSetIcon_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V == null)
				cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIcon_Landroid_graphics_drawable_Drawable_);
			return cb_setIcon_SetIcon_Landroid_graphics_drawable_Drawable__V;
		}

		/// <summary>
		/// Java-side entry for setIcon on a managed subclass.
		/// </summary>
		static void n_SetIcon_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Drawable reference without releasing the caller's reference.
			var value = global::Java.Lang.Object.GetObject<Android.Graphics.Drawables.Drawable> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.Icon = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// The icon as a Drawable. SetIconRes below takes a boxed resource integer for the same
		/// purpose.
		/// </summary>
		public virtual unsafe global::Android.Graphics.Drawables.Drawable? Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()Landroid/graphics/drawable/Drawable;", "GetGetIconHandler")]
			get {
				const string __id = "getIcon.()Landroid/graphics/drawable/Drawable;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Consumes the local reference returned by getIcon.
				return global::Java.Lang.Object.GetObject<Android.Graphics.Drawables.Drawable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setIcon' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("setIcon", "(Landroid/graphics/drawable/Drawable;)V", "GetSetIcon_Landroid_graphics_drawable_Drawable_Handler")]
			set {
				const string __id = "setIcon.(Landroid/graphics/drawable/Drawable;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null icon is passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The Drawable wrapper must outlive the JNI call that received its raw handle.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of getIconTintColor.
		/// </summary>
		static Delegate? cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_;
#pragma warning disable 0169
		static Delegate GetGetIconTintColorHandler ()
		{
			if (cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_ == null)
				cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIconTintColor);
			return cb_getIconTintColor_GetIconTintColor_Ljava_lang_Integer_;
		}

		/// <summary>
		/// Java-side entry for getIconTintColor on a managed subclass.
		/// </summary>
		static IntPtr n_GetIconTintColor (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The boxed Integer goes back to Java as a reference, so null is a distinct value from
			// any colour int.
			return JNIEnv.ToLocalJniHandle (__this.IconTintColor);
		}
#pragma warning restore 0169

		static Delegate? cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V;
#pragma warning disable 0169
		static Delegate GetSetIconTintColor_Ljava_lang_Integer_Handler ()
		{
			if (cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V == null)
				cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconTintColor_Ljava_lang_Integer_);
			return cb_setIconTintColor_SetIconTintColor_Ljava_lang_Integer__V;
		}

		/// <summary>
		/// Java-side entry for setIconTintColor, receiving a boxed Integer reference.
		/// </summary>
		static void n_SetIconTintColor_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming Integer without taking its reference.
			var value = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.IconTintColor = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// A boxed java.lang.Integer rather than int, so Java null can be read and written. To set
		/// a colour from C#, wrap the int, as in IconTintColor = new Java.Lang.Integer(color);
		/// assigning null sends null.
		/// </summary>
		public virtual unsafe global::Java.Lang.Integer? IconTintColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='getIconTintColor' and count(parameter)=0]"
			[Register ("getIconTintColor", "()Ljava/lang/Integer;", "GetGetIconTintColorHandler")]
			get {
				const string __id = "getIconTintColor.()Ljava/lang/Integer;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Consumes the local reference; a null Integer from Java gives a C# null.
				return global::Java.Lang.Object.GetObject<Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setIconTintColor' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
			[Register ("setIconTintColor", "(Ljava/lang/Integer;)V", "GetSetIconTintColor_Ljava_lang_Integer_Handler")]
			set {
				const string __id = "setIconTintColor.(Ljava/lang/Integer;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null tint reaches Java as a null Integer reference, and any other value as
					// the handle of the wrapped Integer.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the Integer wrapper alive until the call returns.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of getSizeCategory.
		/// </summary>
		static Delegate? cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of the SizeCategory getter.
		/// </summary>
		static Delegate GetGetSizeCategoryHandler ()
		{
			if (cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_ == null)
				cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetSizeCategory);
			return cb_getSizeCategory_GetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_;
		}

		static IntPtr n_GetSizeCategory (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Returns the managed size category to Java as a new local reference; null becomes a
			// null reference.
			return JNIEnv.ToLocalJniHandle (__this.SizeCategory);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setSizeCategory.
		/// </summary>
		static Delegate? cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V;
#pragma warning disable 0169
		static Delegate GetSetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_Handler ()
		{
			if (cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V == null)
				cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_);
			return cb_setSizeCategory_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory__V;
		}

		static void n_SetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Java argument without taking ownership, then assigns through the virtual
			// property.
			var value = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory> (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.SizeCategory = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same forwarding pattern as ButtonStyle, with the size category as the value.
		/// </summary>
		public virtual unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory? SizeCategory {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='getSizeCategory' and count(parameter)=0]"
			[Register ("getSizeCategory", "()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;", "GetGetSizeCategoryHandler")]
			get {
				const string __id = "getSizeCategory.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Consumes the local reference and reuses any existing wrapper.
				return global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonSizeCategory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setSizeCategory' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.core.internal.sdk.uikit.button.EvsanixButtonSizeCategory']]"
			[Register ("setSizeCategory", "(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;)V", "GetSetSizeCategory_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonSizeCategory_Handler")]
			set {
				const string __id = "setSizeCategory.(Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonSizeCategory;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null category is passed to Java as a null reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Keeps the argument wrapper alive across the call.
					GC.KeepAlive (value);
				}
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of getText.
		/// </summary>
		static Delegate? cb_getText_GetText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTextHandler ()
		{
			if (cb_getText_GetText_Ljava_lang_String_ == null)
				cb_getText_GetText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetText);
			return cb_getText_GetText_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for getText; strings cross JNI as java.lang.String references.
		/// </summary>
		static IntPtr n_GetText (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed string into a new Java string and returns a local
			// reference for Java to own; a null string gives a null reference.
			return JNIEnv.NewString (__this.Text);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for Java calls of setText.
		/// </summary>
		static Delegate? cb_setText_SetText_Ljava_lang_String__V;
#pragma warning disable 0169
		static Delegate GetSetText_Ljava_lang_String_Handler ()
		{
			if (cb_setText_SetText_Ljava_lang_String__V == null)
				cb_setText_SetText_Ljava_lang_String__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetText_Ljava_lang_String_);
			return cb_setText_SetText_Ljava_lang_String__V;
		}

		/// <summary>
		/// Java-side entry for setText, receiving a Java string reference.
		/// </summary>
		static void n_SetText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// GetString copies the Java characters into a managed string. DoNotTransfer leaves the
			// caller's reference alone.
			var value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer)!;
			__this.Text = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Strings are copied in both directions, so changing a returned string never affects the
		/// view.
		/// </summary>
		public virtual unsafe string? Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Ljava/lang/String;", "GetGetTextHandler")]
			get {
				const string __id = "getText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Copies the characters and deletes the returned local reference
				// (TransferLocalRef); a Java null gives a C# null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setText", "(Ljava/lang/String;)V", "GetSetText_Ljava_lang_String_Handler")]
			set {
				const string __id = "setText.(Ljava/lang/String;)V";
				// Creates a Java string local reference before the try block; a null value gives
				// IntPtr.Zero. If this step throws, there is nothing to delete yet.
				var native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The argument is the raw string reference created above; no managed wrapper
					// exists for it.
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local reference even if the Java call throws. JNI local
					// reference tables are limited, so repeated setter calls from one long-running
					// native frame would otherwise pile up references.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// Cached delegate for Java calls of get_view.
		/// </summary>
		static Delegate? cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of Get_view.
		/// </summary>
		static Delegate GetGet_viewHandler ()
		{
			if (cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_ == null)
				cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Get_view);
			return cb_get_view_Get_view_Lcom_evsanix_datacapture_core_internal_sdk_uikit_button_EvsanixButtonView_;
		}

		/// <summary>
		/// Java-side entry for get_view on a managed subclass.
		/// </summary>
		static IntPtr n_Get_view (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Calls the virtual Get_view and returns its result as a new local reference, or a
			// null reference when it is null.
			return JNIEnv.ToLocalJniHandle (__this.Get_view ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='get_view' and count(parameter)=0]"
		[Register ("get_view", "()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView;", "GetGet_viewHandler")]
		public virtual unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView? Get_view ()
		{
			// Key for get_view; its return type in the signature is this same button view class.
			const string __id = "get_view.()Lcom/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Consumes the local reference. If the Java object already has a managed peer, that
			// peer is returned rather than a new wrapper.
			return global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached delegate for Java calls of setButtonEnabled.
		/// </summary>
		static Delegate? cb_setButtonEnabled_SetButtonEnabled_Z_V;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of SetButtonEnabled; the Z in the delegate type marks
		/// the boolean parameter.
		/// </summary>
		static Delegate GetSetButtonEnabled_ZHandler ()
		{
			if (cb_setButtonEnabled_SetButtonEnabled_Z_V == null)
				cb_setButtonEnabled_SetButtonEnabled_Z_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetButtonEnabled_Z);
			return cb_setButtonEnabled_SetButtonEnabled_Z_V;
		}

		/// <summary>
		/// The enabled flag arrives as a plain value, so there is no reference to wrap.
		/// </summary>
		static void n_SetButtonEnabled_Z (IntPtr jnienv, IntPtr native__this, bool enabled)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual method, which reaches any subclass override.
			__this.SetButtonEnabled (enabled);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setButtonEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setButtonEnabled", "(Z)V", "GetSetButtonEnabled_ZHandler")]
		public virtual unsafe void SetButtonEnabled (bool enabled)
		{
			// Key for setButtonEnabled; (Z)V is a boolean in and void out.
			const string __id = "setButtonEnabled.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// The bool is copied into the slot as a Java boolean. No managed object is passed, so
			// neither a try/finally nor a KeepAlive is needed.
			__args [0] = new JniArgumentValue (enabled);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for Java calls of setIconRes.
		/// </summary>
		static Delegate? cb_setIconRes_SetIconRes_Ljava_lang_Integer__V;
#pragma warning disable 0169
		static Delegate GetSetIconRes_Ljava_lang_Integer_Handler ()
		{
			if (cb_setIconRes_SetIconRes_Ljava_lang_Integer__V == null)
				cb_setIconRes_SetIconRes_Ljava_lang_Integer__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetIconRes_Ljava_lang_Integer_);
			return cb_setIconRes_SetIconRes_Ljava_lang_Integer__V;
		}

		/// <summary>
		/// Java-side entry for setIconRes, receiving a boxed Integer reference.
		/// </summary>
		static void n_SetIconRes_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_iconRes)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the Integer without taking the caller's reference.
			var iconRes = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_iconRes, JniHandleOwnership.DoNotTransfer)!;
			__this.SetIconRes (iconRes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setIconRes' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setIconRes", "(Ljava/lang/Integer;)V", "GetSetIconRes_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetIconRes (global::Java.Lang.Integer? iconRes)
		{
			const string __id = "setIconRes.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null iconRes becomes IntPtr.Zero; otherwise the Integer's handle is passed.
				__args [0] = new JniArgumentValue ((iconRes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) iconRes).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the Integer wrapper alive until the JNI call has returned.
				GC.KeepAlive (iconRes);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls of setTextRes.
		/// </summary>
		static Delegate? cb_setTextRes_SetTextRes_Ljava_lang_Integer__V;
#pragma warning disable 0169
		static Delegate GetSetTextRes_Ljava_lang_Integer_Handler ()
		{
			if (cb_setTextRes_SetTextRes_Ljava_lang_Integer__V == null)
				cb_setTextRes_SetTextRes_Ljava_lang_Integer__V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTextRes_Ljava_lang_Integer_);
			return cb_setTextRes_SetTextRes_Ljava_lang_Integer__V;
		}

		/// <summary>
		/// Java-side entry for setTextRes, receiving a boxed Integer reference.
		/// </summary>
		static void n_SetTextRes_Ljava_lang_Integer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_textRes)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Evsanix.Datacapture.Core.Internal.Sdk.Uikit.Button.EvsanixButtonView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var textRes = global::Java.Lang.Object.GetObject<Java.Lang.Integer> (native_textRes, JniHandleOwnership.DoNotTransfer)!;
			// Runs the virtual method, which reaches any subclass override.
			__this.SetTextRes (textRes);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView']/method[@name='setTextRes' and count(parameter)=1 and parameter[1][@type='java.lang.Integer']]"
		[Register ("setTextRes", "(Ljava/lang/Integer;)V", "GetSetTextRes_Ljava_lang_Integer_Handler")]
		public virtual unsafe void SetTextRes (global::Java.Lang.Integer? textRes)
		{
			const string __id = "setTextRes.(Ljava/lang/Integer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null textRes becomes IntPtr.Zero; otherwise the Integer's handle is passed.
				__args [0] = new JniArgumentValue ((textRes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) textRes).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The wrapper must outlive the call that received its raw handle.
				GC.KeepAlive (textRes);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.uikit.button']/class[@name='EvsanixButtonView.WhenMappings']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {
			/// <summary>
			/// A binding table of its own for the nested Java class, keyed by its $-separated JNI
			/// name, separate from the outer class's _members.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/uikit/button/EvsanixButtonView$WhenMappings", typeof (WhenMappings));

			/// <summary>
			/// JNI handle of the nested Java class, read from its own table.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points inherited Java.Lang.Object members at the nested class's table.
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// The nested class's Java class handle, used in the same role as in the outer
				// class.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				// The managed type registered for the nested class, which is typeof(WhenMappings).
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor is internal and wraps an existing reference. Code outside this
			/// assembly cannot create a WhenMappings; it can only receive one that the runtime
			/// wraps around an object coming from Java.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
