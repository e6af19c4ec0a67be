/*
 * Managed peer of the Java carousel view, a RelativeLayout subclass. Each constructor creates the
 * Java view through the JNI constructor with the matching signature. Each property or method
 * forwards to one Java method with a nonvirtual call, marshalling strings, lists and peers into
 * JNI values and releasing local references afterwards. Listener and UiListener are plain
 * forwarding properties. The six UI events of this class also install their implementor through
 * UiListener, and weak_implementor___SetUiListener tracks that implementor between event calls.
 */
using System;
using Android.Runtime;
using Android.Widget;
using Android.Views;
using Android.Content;
using Java.Interop;

using Android.Content.Res;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    [global::Android.Runtime.Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView", DoNotGenerateAcw=true)]
    public sealed partial class CardsCarouselView : global::Android.Widget.RelativeLayout {
		/// <summary>
		/// Weak reference to the IUiListenerImplementor shared by the six UI events. Because it is
		/// weak, this field alone does not keep the implementor alive.
		/// </summary>
		private global::System.WeakReference weak_implementor___SetUiListener;

		/// <summary>
		/// Lookup for the Java view class; every __id in this class resolves through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView", typeof (CardsCarouselView));

		/// <summary>
		/// new hides the RelativeLayout class_ref, so code in this class gets the carousel's Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes inherited JNI calls resolve against the carousel class rather than RelativeLayout.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Threshold values that the base class compares with the runtime type when dispatching.
		/// </summary>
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
		/// Wraps a Java view that already exists; transfer decides whether this peer owns the
		/// reference.
		/// </summary>
		internal CardsCarouselView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/constructor[@name='CardsCarouselView' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe CardsCarouselView (global::Android.Content.Context context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is set only when the Java view already exists and this peer is being
			// attached to it. In that case no second view is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed as a null Java argument; handling it is left to the
				// Java constructor.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Start and finish bracket the Java constructor call, and SetHandle between them
				// binds the new view to this peer. The signature string must be the same in both
				// calls.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// With TransferLocalRef, this peer takes the local reference and manages it from
				// here on.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the context's peer alive until the Java constructor has used its handle.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/constructor[@name='CardsCarouselView' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;)V", "")]
		public unsafe CardsCarouselView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same creation steps with an attribute set added; this is the constructor form
			// Android's layout inflater calls.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/constructor[@name='CardsCarouselView' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.util.AttributeSet'] and parameter[3][@type='int']]"
		[Register (".ctor", "(Landroid/content/Context;Landroid/util/AttributeSet;I)V", "")]
		public unsafe CardsCarouselView (global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs, int defStyle) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Adds a default style attribute. defStyle is a plain int, so unlike the two
			// references it needs no KeepAlive.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue ((attrs == null) ? IntPtr.Zero : ((global::Java.Lang.Object) attrs).Handle);
				__args [2] = new JniArgumentValue (defStyle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Landroid/util/AttributeSet;I)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (attrs);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='getButtonBarSettings' and count(parameter)=0]"
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarSettings ButtonBarSettings {
			// The getter wraps the returned local reference and takes ownership of it.
			[Register ("getButtonBarSettings", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings;", "")]
			get {
				const string __id = "getButtonBarSettings.()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings;";
				// The nonvirtual call runs the carousel's own Java method directly instead of
				// dispatching to an override.
				var __m = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ButtonBarSettings> (__m.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setButtonBarSettings", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings;)V", "")]
			set {
				const string __id = "setButtonBarSettings.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/ButtonBarSettings;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a null Java reference.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='getData' and count(parameter)=0]"
		public unsafe global::System.Collections.Generic.IList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData> Data {
			[Register ("getData", "()Ljava/util/List;", "")]
			get {
				const string __id = "getData.()Ljava/util/List;";
				var __m = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// FromJniHandle wraps the Java list, so reads and writes on the result go through
				// JNI instead of a managed copy.
				return global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData>.FromJniHandle (__m.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setData", "(Ljava/util/List;)V", "")]
			set {
				const string __id = "setData.(Ljava/util/List;)V";
				// Converts the managed list to a Java list local reference, which the finally
				// block deletes after the call.
				var native_value = global::Android.Runtime.JavaList<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardData>.ToLocalJniHandle (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting here releases only this local reference. Any reference the Java
					// view keeps to the list is unaffected.
					JNIEnv.DeleteLocalRef (native_value);
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='getListener' and count(parameter)=0]"
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener Listener {
			[Register ("getListener", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;", "")]
			get {
				const string __id = "getListener.()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;";
				var __m = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Returns the Java listener currently set, wrapped as IListener. A listener
				// implemented in Java comes back through IListenerInvoker.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IListener> (__m.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setListener", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;)V", "")]
			set {
				const string __id = "setListener.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$Listener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Passes the value's existing Java handle, so an IListenerImplementor or any
					// other Java-backed IListener works here.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='getUiListener' and count(parameter)=0]"
		public unsafe global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener UiListener {
			[Register ("getUiListener", "()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener;", "")]
			get {
				const string __id = "getUiListener.()Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener;";
				var __m = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Read and written both by callers and by the UI events' accessors.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (__m.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setUiListener", "(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener;)V", "")]
			set {
				// The UI events' remove accessors call this setter with null once their
				// implementor has no handlers left.
				const string __id = "setUiListener.(Lcom/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::System.GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='moveItemOnTopAndCollapse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("moveItemOnTopAndCollapse", "(Ljava/lang/String;)V", "")]
		public unsafe void MoveItemOnTopAndCollapse (string itemId)
		{
			const string __id = "moveItemOnTopAndCollapse.(Ljava/lang/String;)V";
			// Creates a Java copy of itemId as a local reference, deleted in the finally block.
			var native_itemId = JNIEnv.NewString (itemId);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_itemId);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_itemId);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='prepareButtonBar' and count(parameter)=0]"
		[Register ("prepareButtonBar", "()V", "")]
		public unsafe void PrepareButtonBar ()
		{
			const string __id = "prepareButtonBar.()V";
			// No arguments, so null replaces the argument array.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='setCardsFadingEdgeLength' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("setCardsFadingEdgeLength", "(I)V", "")]
		public unsafe void SetCardsFadingEdgeLength (int length)
		{
			const string __id = "setCardsFadingEdgeLength.(I)V";
			// The int maps directly to a JNI int value, so no reference is created or freed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (length);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='setCollapseButtonText' and count(parameter)=1 and parameter[1][@type='java.lang.CharSequence']]"
		[Register ("setCollapseButtonText", "(Ljava/lang/CharSequence;)V", "")]
		public unsafe void SetCollapseButtonText (global::Java.Lang.ICharSequence text)
		{
			const string __id = "setCollapseButtonText.(Ljava/lang/CharSequence;)V";
			// ToLocalJniHandle yields a local reference for the text, deleted after the call.
			var native_text = global::Android.Runtime.CharSequence.ToLocalJniHandle (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
				global::System.GC.KeepAlive (text);
			}
		}

		/// <summary>
		/// Convenience overload. It wraps text in a Java String so the ICharSequence overload can
		/// be used, then disposes the wrapper to release its Java reference. Null text is passed
		/// through as null.
		/// </summary>
		public void SetCollapseButtonText (string text)
		{
			global::Java.Lang.String jls_text = text == null ? null : new global::Java.Lang.String (text);
			this.SetCollapseButtonText ((global::Java.Lang.ICharSequence) jls_text);
				if (jls_text != null)
					jls_text.Dispose ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.core.internal.sdk.ui.cardscarousel']/class[@name='CardsCarouselView']/method[@name='setCollapsed' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='boolean']]"
		[Register ("setCollapsed", "(ZZ)V", "")]
		public unsafe void SetCollapsed (bool collapsed, bool animated)
		{
			const string __id = "setCollapsed.(ZZ)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Arguments go in signature order (ZZ): collapsed fills slot 0 and animated slot 1.
			// Swapping them would still compile.
			__args [0] = new JniArgumentValue (collapsed);
			__args [1] = new JniArgumentValue (animated);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Builds an IListenerImplementor whose events report this view as sender.
		/// </summary>
		private CardsCarouselView.IListenerImplementor __CreateIListenerImplementor() {
			return new CardsCarouselView.IListenerImplementor(this);
		}
	}
}
