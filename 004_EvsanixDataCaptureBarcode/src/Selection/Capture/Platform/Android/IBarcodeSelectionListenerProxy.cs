/*
 * Connects the native barcode-selection listener interface with managed code for four events:
 * observation started, observation stopped, selection updated and session updated. Managed callers
 * use the instance methods. Each one stacks its arguments' JNI handles, invokes the matching
 * abstract Java method on the wrapped object, and keeps the arguments alive until Java returns.
 * Java reaches a managed listener through the static n_ methods, using delegates that the handler
 * getters build once and cache. Each n_ method resolves the listener behind the receiver, wraps
 * each argument without taking ownership, and forwards to the interface method of the same name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture;
using Evsanix.DataCapture.Barcode.Data.Platform.Android;
using Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android;
using Evsanix.DataCapture.Core.Data.Platform.Android;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionListener']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener", DoNotGenerateAcw=true)]
	internal class IBarcodeSelectionListenerProxyInvoker : global::Java.Lang.Object, IBarcodeSelectionListenerProxy {
		/// <summary>
		/// Static table shared by all listener invokers. It resolves the Java interface by this
		/// class path and caches one method ID for each descriptor string used below.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener", typeof (IBarcodeSelectionListenerProxyInvoker));

		/// <summary>
		/// Returns the shared table to the base class, so every abstract invocation in this class
		/// is resolved against the listener interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener; }
		}

		static nint java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base class the interface's class reference from the shared table. No instance
		/// owns or releases it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		protected override nint ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Names this invoker as the managed peer type for the interface, as recorded in the shared
		/// table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.ManagedPeerType; }
		}

		/// <summary>
		/// Takes a raw Java handle plus an ownership flag. With TransferLocalRef the base takes
		/// over the local reference, so the caller must not delete it or use it afterwards.
		/// </summary>
		public IBarcodeSelectionListenerProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Delegate cache for the observation-started callback; it stays null until the getter
		/// below first runs.
		/// </summary>
		static Delegate? cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate lazily and returns the same instance on every later call.
		/// _JniMarshal_PPL_V matches n_OnObservationStarted: env pointer, this pointer, one object
		/// reference and no result.
		/// </summary>
		static Delegate GetOnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Handler ()
		{
			// The check and the assignment are not done under a lock. A second thread arriving at
			// the same time would build an equivalent delegate and overwrite this field.
			if (cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V == null)
				cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_);
			return cb_onObservationStarted_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V;
		}

		/// <summary>
		/// Entry point for Java calling onObservationStarted on a Java object that is backed by a
		/// managed listener.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static void n_OnObservationStarted_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeSelection)
		{
			// Looks up the managed object registered for the receiving Java handle. DoNotTransfer
			// leaves the caller's local reference untouched.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The selection reference also belongs to the Java caller. A zero handle becomes a
			// null argument here, regardless of the null-forgiving operator.
			var barcodeSelection = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy> (native_barcodeSelection, JniHandleOwnership.DoNotTransfer)!;
			// Any exception from the managed listener propagates into the wrapper that
			// JNINativeWrapper placed around this method.
			__this.OnObservationStarted (barcodeSelection);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionListener']/method[@name='onObservationStarted' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.capture.BarcodeSelection']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe void OnObservationStarted (global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy barcodeSelection)
		{
			// Descriptor string for a single BarcodeSelection argument with a void result, used as
			// the cache key for the method ID.
			const string __id = "onObservationStarted.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;)V";
			try {
				// One slot, matching the single parameter in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null barcodeSelection is passed as a zero handle, which Java receives as null.
				__args [0] = new JniArgumentValue ((barcodeSelection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeSelection).Handle);
				// The void variant is used because the descriptor ends in V; no reference comes
				// back, so there is nothing to release.
				_members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Holds barcodeSelection until Java has returned, so its finalizer cannot release
				// the handle stored in the slot while the call is still running.
				global::System.GC.KeepAlive (barcodeSelection);
			}
		}

		/// <summary>
		/// Separate delegate cache for the observation-stopped callback. It has the same shape as
		/// the started callback but is a different field, so each event keeps its own delegate.
		/// </summary>
		static Delegate? cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V;
#pragma warning disable 0169
		/// <summary>
		/// Uses the same _JniMarshal_PPL_V shape as the started handler, because both Java methods
		/// take one BarcodeSelection and return void.
		/// </summary>
		static Delegate GetOnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Handler ()
		{
			if (cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V == null)
				cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_);
			return cb_onObservationStopped_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection__V;
		}

		/// <summary>
		/// Called from Java when onObservationStopped runs on an object whose implementation is
		/// managed.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static void n_OnObservationStopped_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeSelection)
		{
			// Resolves the managed listener for the receiver without taking over the reference
			// Java passed in.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming selection without owning its reference. A null from Java arrives
			// as null.
			var barcodeSelection = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy> (native_barcodeSelection, JniHandleOwnership.DoNotTransfer)!;
			// Forwards to the managed implementation on the thread Java called from; this method
			// does not switch threads.
			__this.OnObservationStopped (barcodeSelection);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionListener']/method[@name='onObservationStopped' and count(parameter)=1 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.capture.BarcodeSelection']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe void OnObservationStopped (global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy barcodeSelection)
		{
			// Differs from the started descriptor only in the method name, so the two calls
			// resolve to different cached method IDs.
			const string __id = "onObservationStopped.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Zero is sent for a null selection, as in OnObservationStarted.
				__args [0] = new JniArgumentValue ((barcodeSelection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeSelection).Handle);
				// Invokes the Java interface method on the object this invoker wraps; with a void
				// result there is no reference to release.
				_members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the argument alive across the native call, so the handle in the slot stays
				// valid until Java returns.
				global::System.GC.KeepAlive (barcodeSelection);
			}
		}

		/// <summary>
		/// Delegate cache for the selection-updated callback, which carries three object arguments.
		/// </summary>
		static Delegate? cb_onSelectionUpdated_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PPLLL_V is env pointer, this pointer, three object references and no result,
		/// matching the three-parameter descriptor used by OnSelectionUpdated.
		/// </summary>
		static Delegate GetOnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
		{
			// Built on first request and reused afterwards; the three-argument signature must
			// match n_OnSelectionUpdated exactly, or the cast fails.
			if (cb_onSelectionUpdated_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
				cb_onSelectionUpdated_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData_);
			return cb_onSelectionUpdated_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		}

		/// <summary>
		/// Java-to-managed path for onSelectionUpdated. The parameters arrive in descriptor order:
		/// selection, session, then frame data.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static void n_OnSelectionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeSelection, IntPtr native_session, IntPtr native_frameData)
		{
			// Receiver lookup that borrows Java's reference rather than owning it.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Selection wrapper, borrowed from Java for the duration of the call.
			var barcodeSelection = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy> (native_barcodeSelection, JniHandleOwnership.DoNotTransfer)!;
			// Session wrapper. Like the others, it is not owned, so the Java caller keeps
			// responsibility for the reference.
			var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			// Frame data is wrapped as the IFrameDataProxy interface rather than a concrete class;
			// a zero handle yields null.
			var frameData = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_frameData, JniHandleOwnership.DoNotTransfer)!;
			// Arguments are forwarded in the order Java supplied them; swapping them would break
			// the pairing with the descriptor.
			__this.OnSelectionUpdated (barcodeSelection, session, frameData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionListener']/method[@name='onSelectionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.capture.BarcodeSelection'] and parameter[2][@type='com.evsanix.datacapture.barcode.selection.capture.BarcodeSelectionSession'] and parameter[3][@type='com.evsanix.datacapture.core.data.FrameData']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe void OnSelectionUpdated (global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy barcodeSelection, global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionSessionProxy session, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy frameData)
		{
			// Three-parameter descriptor. The slot order below must follow it: index 0 is
			// BarcodeSelection, 1 is BarcodeSelectionSession and 2 is FrameData.
			const string __id = "onSelectionUpdated.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSession;Lcom/evsanix/datacapture/core/data/FrameData;)V";
			try {
				// Three slots, one for each parameter in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Slot 0 holds the selection handle, or zero when it is null.
				__args [0] = new JniArgumentValue ((barcodeSelection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeSelection).Handle);
				// Slot 1 holds the session handle, or zero when it is null.
				__args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				// frameData has an interface type, so this cast requires its runtime object to be
				// a Java.Lang.Object; any other implementation throws InvalidCastException before
				// the call is made.
				__args [2] = new JniArgumentValue ((frameData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameData).Handle);
				// A single void invocation delivers all three handles to the Java method of this
				// name on the wrapped object.
				_members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// All three arguments are held until the JNI call ends. Dropping any one of these
				// lines would let that argument's handle be released while Java is still reading
				// it.
				global::System.GC.KeepAlive (barcodeSelection);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (frameData);
			}
		}

		/// <summary>
		/// Delegate cache for the session-updated callback. Its shape matches the selection-updated
		/// callback, but it is stored separately.
		/// </summary>
		static Delegate? cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
#pragma warning disable 0169
		/// <summary>
		/// Same _JniMarshal_PPLLL_V shape as the selection-updated handler, because the two Java
		/// methods share one parameter list.
		/// </summary>
		static Delegate GetOnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData_Handler ()
		{
			// Created lazily on first use, like the other handler getters in this class.
			if (cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V == null)
				cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData_);
			return cb_onSessionUpdated_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData__V;
		}

		/// <summary>
		/// Java-to-managed path for onSessionUpdated. The argument handling is identical to
		/// n_OnSelectionUpdated; only the target method differs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static void n_OnSessionUpdated_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelection_Lcom_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionSession_Lcom_evsanix_datacapture_core_data_FrameData_ (IntPtr jnienv, IntPtr native__this, IntPtr native_barcodeSelection, IntPtr native_session, IntPtr native_frameData)
		{
			// Borrows the receiver reference from Java without taking ownership.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionListenerProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the selection argument; Java keeps ownership of the reference.
			var barcodeSelection = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy> (native_barcodeSelection, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the session argument; a zero handle becomes null.
			var session = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionSessionProxy> (native_session, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the frame data as the interface type, as in the selection-updated path.
			var frameData = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy> (native_frameData, JniHandleOwnership.DoNotTransfer)!;
			// Calls the session-updated method, not the selection-updated one, even though both
			// take the same three arguments.
			__this.OnSessionUpdated (barcodeSelection, session, frameData);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionListener']/method[@name='onSessionUpdated' and count(parameter)=3 and parameter[1][@type='com.evsanix.datacapture.barcode.selection.capture.BarcodeSelection'] and parameter[2][@type='com.evsanix.datacapture.barcode.selection.capture.BarcodeSelectionSession'] and parameter[3][@type='com.evsanix.datacapture.core.data.FrameData']]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe void OnSessionUpdated (global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy barcodeSelection, global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionSessionProxy session, global::Evsanix.DataCapture.Core.Data.Platform.Android.IFrameDataProxy frameData)
		{
			// The descriptor has the same parameter list as onSelectionUpdated. Only the name
			// distinguishes the cached method IDs, so mixing up the names would call the other
			// event.
			const string __id = "onSessionUpdated.(Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelection;Lcom/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSession;Lcom/evsanix/datacapture/core/data/FrameData;)V";
			try {
				// Three stack slots, ordered as in the descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// The selection goes in the first slot; null is sent as zero.
				__args [0] = new JniArgumentValue ((barcodeSelection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) barcodeSelection).Handle);
				// The session goes in the second slot; null is sent as zero.
				__args [1] = new JniArgumentValue ((session == null) ? IntPtr.Zero : ((global::Java.Lang.Object) session).Handle);
				// The frame data goes in the third slot; this carries the same cast requirement as
				// in OnSelectionUpdated.
				__args [2] = new JniArgumentValue ((frameData == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameData).Handle);
				// A void invocation of onSessionUpdated on the wrapped Java object.
				_members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionListener.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Each argument stays reachable until Java returns, so no handle passed in the
				// slots is released mid-call.
				global::System.GC.KeepAlive (barcodeSelection);
				global::System.GC.KeepAlive (session);
				global::System.GC.KeepAlive (frameData);
			}
		}
	}
}
