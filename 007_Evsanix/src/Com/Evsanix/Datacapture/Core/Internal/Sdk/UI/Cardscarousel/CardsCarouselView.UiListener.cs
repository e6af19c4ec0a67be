/*
 * Bridges the carousel's Java UiListener interface, whose six callbacks take no arguments and
 * return nothing. IUiListenerInvoker wraps a Java object that implements the interface. Each of
 * its instance methods calls the Java method by name and signature, and each static n_ method is
 * the entry Java uses to reach a managed implementation. IUiListenerImplementor is the object the
 * view's events install through UiListener. Each of its callbacks raises one EventHandler field
 * with the stored sender and a fresh EventArgs, and its __IsEmpty result tells the remove
 * accessors when to clear UiListener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel
{
    public partial class CardsCarouselView
    {
        /// <summary>
        /// Binds to the existing Java UiListener interface, so no Java class is produced for it.
        /// IUiListener's Register attribute names this type as its wrapper.
        /// </summary>
        [Register ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener", DoNotGenerateAcw=true)]
        internal class IUiListenerInvoker : Java.Lang.Object, global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener {
            /// <summary>
            /// Shared per-interface lookup through which each __id below is resolved.
            /// </summary>
            static readonly JniPeerMembers _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener = new XAPeerMembers ("com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView$UiListener", typeof (IUiListenerInvoker));

            /// <summary>
            /// Java class handle of the interface; the overrides below read the same value.
            /// </summary>
            static IntPtr java_class_ref {
                get {
                    return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.JniPeerType.PeerReference.Handle;
                }
            }

            /// <summary>
            /// Makes inherited JNI calls on this wrapper resolve against UiListener instead of
            /// Java.Lang.Object.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get {
                    return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener;
                }
            }

            /// <summary>
            /// Reports the UiListener class and this managed type as the base class's dispatch
            /// threshold.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass {
                get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.JniPeerType.PeerReference.Handle; }
            }

            [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType {
                get { return _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.ManagedPeerType; }
            }

            /// <summary>
            /// Wraps a handle the runtime already holds; transfer decides who releases the
            /// reference.
            /// </summary>
            public IUiListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

            /// <summary>
            /// Built on first use and kept in a static field, so the same delegate serves every
            /// call and stays reachable for native code.
            /// </summary>
            static Delegate cb_onAcceptScanButtonTapped_OnAcceptScanButtonTapped_V;
#pragma warning disable 0169
            /// <summary>
            /// Reached by the name given as the third Register string on OnAcceptScanButtonTapped.
            /// After the first call it returns the cached delegate. The cast pins it to
            /// n_OnAcceptScanButtonTapped's shape: two IntPtr arguments and no result.
            /// </summary>
            static Delegate GetOnAcceptScanButtonTappedHandler ()
            {
                if (cb_onAcceptScanButtonTapped_OnAcceptScanButtonTapped_V == null)
                    cb_onAcceptScanButtonTapped_OnAcceptScanButtonTapped_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnAcceptScanButtonTapped);
                return cb_onAcceptScanButtonTapped_OnAcceptScanButtonTapped_V;
            }

            /// <summary>
            /// Java calls this with only the environment and target handles, since the Java method
            /// has no parameters.
            /// </summary>
            static void n_OnAcceptScanButtonTapped (IntPtr jnienv, IntPtr native__this)
            {
                // Finds the managed object registered for native__this without taking ownership of
                // the reference.
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnAcceptScanButtonTapped ();
            }
#pragma warning restore 0169

            [Register ("onAcceptScanButtonTapped", "()V", "GetOnAcceptScanButtonTappedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            public unsafe void OnAcceptScanButtonTapped ()
            {
                // The key joins the Java name and the signature. ()V means no parameters and a
                // void result.
                const string __id = "onAcceptScanButtonTapped.()V";
                // There are no arguments, so null replaces the argument array, and nothing needs
                // KeepAlive or cleanup afterwards.
                _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            }

            /// <summary>
            /// The remaining five callbacks repeat the accept-button pattern: cached delegate, lazy
            /// getter, inbound n_ method and outbound call. They differ only in the Java method
            /// name and the interface method they reach.
            /// </summary>
            static Delegate cb_onCancelScanButtonTapped_OnCancelScanButtonTapped_V;
#pragma warning disable 0169
            static Delegate GetOnCancelScanButtonTappedHandler ()
            {
                if (cb_onCancelScanButtonTapped_OnCancelScanButtonTapped_V == null)
                    cb_onCancelScanButtonTapped_OnCancelScanButtonTapped_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnCancelScanButtonTapped);
                return cb_onCancelScanButtonTapped_OnCancelScanButtonTapped_V;
            }

            static void n_OnCancelScanButtonTapped (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnCancelScanButtonTapped ();
            }
#pragma warning restore 0169

            [Register ("onCancelScanButtonTapped", "()V", "GetOnCancelScanButtonTappedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            public unsafe void OnCancelScanButtonTapped ()
            {
                const string __id = "onCancelScanButtonTapped.()V";
                _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            }

            static Delegate cb_onRestartScanButtonTapped_OnRestartScanButtonTapped_V;
#pragma warning disable 0169
            static Delegate GetOnRestartScanButtonTappedHandler ()
            {
                if (cb_onRestartScanButtonTapped_OnRestartScanButtonTapped_V == null)
                    cb_onRestartScanButtonTapped_OnRestartScanButtonTapped_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnRestartScanButtonTapped);
                return cb_onRestartScanButtonTapped_OnRestartScanButtonTapped_V;
            }

            static void n_OnRestartScanButtonTapped (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnRestartScanButtonTapped ();
            }
#pragma warning restore 0169

            [Register ("onRestartScanButtonTapped", "()V", "GetOnRestartScanButtonTappedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            public unsafe void OnRestartScanButtonTapped ()
            {
                const string __id = "onRestartScanButtonTapped.()V";
                _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            }

            static Delegate cb_onSwipedDownWhileExpanded_OnSwipedDownWhileExpanded_V;
#pragma warning disable 0169
            static Delegate GetOnSwipedDownWhileExpandedHandler ()
            {
                if (cb_onSwipedDownWhileExpanded_OnSwipedDownWhileExpanded_V == null)
                    cb_onSwipedDownWhileExpanded_OnSwipedDownWhileExpanded_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSwipedDownWhileExpanded);
                return cb_onSwipedDownWhileExpanded_OnSwipedDownWhileExpanded_V;
            }

            static void n_OnSwipedDownWhileExpanded (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnSwipedDownWhileExpanded ();
            }
#pragma warning restore 0169

            [Register ("onSwipedDownWhileExpanded", "()V", "GetOnSwipedDownWhileExpandedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            public unsafe void OnSwipedDownWhileExpanded ()
            {
                const string __id = "onSwipedDownWhileExpanded.()V";
                _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            }

            static Delegate cb_onSwipedUpWhileCollapsed_OnSwipedUpWhileCollapsed_V;
#pragma warning disable 0169
            static Delegate GetOnSwipedUpWhileCollapsedHandler ()
            {
                if (cb_onSwipedUpWhileCollapsed_OnSwipedUpWhileCollapsed_V == null)
                    cb_onSwipedUpWhileCollapsed_OnSwipedUpWhileCollapsed_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnSwipedUpWhileCollapsed);
                return cb_onSwipedUpWhileCollapsed_OnSwipedUpWhileCollapsed_V;
            }

            static void n_OnSwipedUpWhileCollapsed (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnSwipedUpWhileCollapsed ();
            }
#pragma warning restore 0169

            [Register ("onSwipedUpWhileCollapsed", "()V", "GetOnSwipedUpWhileCollapsedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            public unsafe void OnSwipedUpWhileCollapsed ()
            {
                const string __id = "onSwipedUpWhileCollapsed.()V";
                _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            }

            static Delegate cb_onTappedWhileCollapsed_OnTappedWhileCollapsed_V;
#pragma warning disable 0169
            static Delegate GetOnTappedWhileCollapsedHandler ()
            {
                if (cb_onTappedWhileCollapsed_OnTappedWhileCollapsed_V == null)
                    cb_onTappedWhileCollapsed_OnTappedWhileCollapsed_V = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_OnTappedWhileCollapsed);
                return cb_onTappedWhileCollapsed_OnTappedWhileCollapsed_V;
            }

            static void n_OnTappedWhileCollapsed (IntPtr jnienv, IntPtr native__this)
            {
                global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener __this = global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
                __this.OnTappedWhileCollapsed ();
            }
#pragma warning restore 0169

            [Register ("onTappedWhileCollapsed", "()V", "GetOnTappedWhileCollapsedHandler:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView/IUiListenerInvoker, SellaTra")]
            public unsafe void OnTappedWhileCollapsed ()
            {
                const string __id = "onTappedWhileCollapsed.()V";
                _members_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_CardsCarouselView_UiListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
            }

        }

		/// <summary>
		/// Registered under its own Java type name, so an instance is a Java object implementing
		/// UiListener and can be handed to setUiListener.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardsCarouselView_UiListenerImplementor")]
		internal sealed class IUiListenerImplementor : global::Java.Lang.Object, IUiListener {

			/// <summary>
			/// Sender passed to every handler. The view's events create this object with the view
			/// itself.
			/// </summary>
			object sender;

			/// <summary>
			/// Starts with no handle and creates the Java object in the body, unless the runtime
			/// has already set the handle.
			/// </summary>
			public unsafe IUiListenerImplementor (object sender) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// When the handle already exists the method returns here. The sender assignment
				// comes after creation, so it does not run on this path.
				if (Handle != IntPtr.Zero)
					return;

				// Creates the Java object with its no-argument constructor. SetHandle sits between
				// the start and finish calls so the new Java object and this peer are bound before
				// construction ends.
				var __r = JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				JniPeerMembers.InstanceMethods.FinishCreateInstance ("()V", this, null);
				this.sender = sender;
			}

#pragma warning disable 0649
			/// <summary>
			/// Written by the AcceptScanButtonTapped accessors through += and -=, and read by
			/// __IsEmpty.
			/// </summary>
			public global::System.EventHandler OnAcceptScanButtonTappedHandler;
#pragma warning restore 0649

			/// <summary>
			/// Runs when Java calls the callback; with no handler set it does nothing.
			/// </summary>
			public void OnAcceptScanButtonTapped ()
			{
				// A single read into a local means a removal on another thread cannot null the
				// delegate between the test and the call.
				global::System.EventHandler __h = OnAcceptScanButtonTappedHandler;
				// Each call gets a new, empty EventArgs, because the callback carries no data.
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

#pragma warning disable 0649
			/// <summary>
			/// Same pattern for the cancel button. The four callbacks that follow also differ only
			/// in their field and method name.
			/// </summary>
			public global::System.EventHandler OnCancelScanButtonTappedHandler;
#pragma warning restore 0649

			public void OnCancelScanButtonTapped ()
			{
				global::System.EventHandler __h = OnCancelScanButtonTappedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

#pragma warning disable 0649
			public global::System.EventHandler OnRestartScanButtonTappedHandler;
#pragma warning restore 0649

			public void OnRestartScanButtonTapped ()
			{
				global::System.EventHandler __h = OnRestartScanButtonTappedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

#pragma warning disable 0649
			public global::System.EventHandler OnSwipedDownWhileExpandedHandler;
#pragma warning restore 0649

			public void OnSwipedDownWhileExpanded ()
			{
				global::System.EventHandler __h = OnSwipedDownWhileExpandedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

#pragma warning disable 0649
			public global::System.EventHandler OnSwipedUpWhileCollapsedHandler;
#pragma warning restore 0649

			public void OnSwipedUpWhileCollapsed ()
			{
				global::System.EventHandler __h = OnSwipedUpWhileCollapsedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

#pragma warning disable 0649
			public global::System.EventHandler OnTappedWhileCollapsedHandler;
#pragma warning restore 0649

			public void OnTappedWhileCollapsed ()
			{
				global::System.EventHandler __h = OnTappedWhileCollapsedHandler;
				if (__h != null)
					__h (sender, new global::System.EventArgs ());
			}

			/// <summary>
			/// Returns false as soon as any of the six fields holds a handler, and true only when
			/// all are null. For example, after the last SwipedUpWhileCollapsed handler is removed
			/// while TappedWhileCollapsed still has one, it returns false and UiListener stays
			/// installed.
			/// </summary>
			internal static bool __IsEmpty (global::Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.CardsCarouselView.IUiListenerImplementor value)
			{
				if (value.OnAcceptScanButtonTappedHandler != null)
					return false;
				if (value.OnCancelScanButtonTappedHandler != null)
					return false;
				if (value.OnRestartScanButtonTappedHandler != null)
					return false;
				if (value.OnSwipedDownWhileExpandedHandler != null)
					return false;
				if (value.OnSwipedUpWhileCollapsedHandler != null)
					return false;
				if (value.OnTappedWhileCollapsedHandler != null)
					return false;
				return true;
			}
		}
    }
}
