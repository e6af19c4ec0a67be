/*
 * Wraps a Java object that implements the native selection-strategy interface. Managed code can
 * read the object's _selectionStrategyImpl value and its JSON description through it, and Java can
 * get both from a managed implementation. The outgoing methods invoke the abstract Java methods,
 * which take no arguments, through a shared static peer-member table. They then take ownership of
 * the returned local reference, wrapping it as a NativeSelectionStrategy or converting it to a
 * managed string. The incoming path goes through cached delegates to the static n_ methods, which
 * find the managed implementation and return a new local reference to Java.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Android.Runtime;
using Java.Interop;
using Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture;

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionStrategy']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy", DoNotGenerateAcw=true)]
	internal class IBarcodeSelectionStrategyProxyInvoker : global::Java.Lang.Object, IBarcodeSelectionStrategyProxy {
		/// <summary>
		/// One table per process, tied to the strategy interface's class path. It caches the method
		/// IDs for the two descriptor strings used below.
		/// </summary>
		static readonly JniPeerMembers _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy = new XAPeerMembers ("com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionStrategy", typeof (IBarcodeSelectionStrategyProxyInvoker));

		/// <summary>
		/// Gives the shared table to the base class, so abstract invocations resolve against the
		/// strategy interface.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy; }
		}

		static nint java_class_ref {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the interface's class reference held by the shared table; this instance never
		/// owns or releases that reference.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		protected override nint ThresholdClass {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed peer type that the shared table was created with, which is this
		/// invoker type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		protected override global::System.Type ThresholdType {
			get { return _members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java strategy reference. The ownership flag decides whether the base
		/// takes over the handle or leaves it with the caller.
		/// </summary>
		public IBarcodeSelectionStrategyProxyInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Holds the delegate for the _selectionStrategyImpl callback once it has been created; it
		/// is null before then.
		/// </summary>
		static Delegate? cb__selectionStrategyImpl__selectionStrategyImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_;
#pragma warning disable 0169
		/// <summary>
		/// _JniMarshal_PP_L fits a call with only env and this pointers, no arguments and an object
		/// result.
		/// </summary>
		static Delegate Get_selectionStrategyImplHandler ()
		{
			// Created on the first request and reused after that.
			if (cb__selectionStrategyImpl__selectionStrategyImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_ == null)
				cb__selectionStrategyImpl__selectionStrategyImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n__selectionStrategyImpl);
			return cb__selectionStrategyImpl__selectionStrategyImpl_Lcom_evsanix_datacapture_barcode_selection_internal_module_capture_NativeSelectionStrategy_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static IntPtr n__selectionStrategyImpl (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed strategy for the Java receiver; DoNotTransfer leaves Java's
			// reference to Java.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionStrategyProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle gives Java a new local reference to the result. A null result
			// becomes a zero handle, which Java reads as null.
			return JNIEnv.ToLocalJniHandle (__this._selectionStrategyImpl ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionStrategy']/method[@name='_selectionStrategyImpl' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy _selectionStrategyImpl ()
		{
			// JNI descriptor with no parameters and a NativeSelectionStrategy result; the method
			// ID is cached under this string.
			const string __id = "_selectionStrategyImpl.()Lcom/evsanix/datacapture/barcode/selection/internal/module/capture/NativeSelectionStrategy;";
			// With no parameters, the argument pointer is null. TransferLocalRef lets the wrapper
			// release the returned local reference, and the null-forgiving operator does not turn
			// a null Java result into an exception.
			return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture.NativeSelectionStrategy> (_members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Delegate cache for the toJson callback. Its shape is the same as _selectionStrategyImpl,
		/// but it is a separate field.
		/// </summary>
		static Delegate? cb_toJson_ToJson_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Also _JniMarshal_PP_L: no arguments, and a string is returned as an object reference.
		/// </summary>
		static Delegate GetToJsonHandler ()
		{
			// Built the first time it is requested; later requests reuse the stored delegate.
			if (cb_toJson_ToJson_Ljava_lang_String_ == null)
				cb_toJson_ToJson_Ljava_lang_String_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToJson);
			return cb_toJson_ToJson_Ljava_lang_String_;
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2118:RequiresUnreferencedCode", Justification = "Delegate is not trimmed")]
		static IntPtr n_ToJson (IntPtr jnienv, IntPtr native__this)
		{
			// Resolves the managed strategy that Java is calling, without taking over the receiver
			// reference.
			var __this = global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionStrategyProxy> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// NewString copies the managed JSON text into a new Java string and returns its local
			// reference, which Java takes over on return.
			return JNIEnv.NewString (__this.ToJson ());
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.selection.capture']/interface[@name='BarcodeSelectionStrategy']/method[@name='toJson' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Trimmer is a custom binding. All code is accessible.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttributes' validation", Justification = "Trimmer is a custom binding. All code is accessible.")]
		public unsafe string ToJson ()
		{
			// Descriptor for a method with no parameters that returns java.lang.String.
			const string __id = "toJson.()Ljava/lang/String;";
			// GetString copies the Java string into a managed string. TransferLocalRef then
			// deletes the returned local reference, so no Java reference outlives this call.
			return JNIEnv.GetString (_members_com_evsanix_datacapture_barcode_selection_capture_BarcodeSelectionStrategy.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}
}
