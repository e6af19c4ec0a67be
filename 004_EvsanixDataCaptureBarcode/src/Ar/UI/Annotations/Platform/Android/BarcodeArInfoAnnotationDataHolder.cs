/*
 * Reads the settings of an info annotation from an existing Java holder: the barcode's data
 * string, anchor, width preset, tip flag and tip colour, and whether the whole annotation responds
 * to taps. Every getter and positional method makes one nonvirtual JNI call, keyed by a
 * "name.signature" id string into the cached _members table. Strings are copied into .NET strings
 * and objects are mapped to managed peers, and the local reference each call returns is released
 * in either case. The wrapper holds no state of its own beyond the Java reference, so every read
 * goes back to the Java object.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArInfoAnnotationDataHolder", DoNotGenerateAcw=true)]
	internal sealed class BarcodeArInfoAnnotationDataHolder : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class on first use and caches its method IDs per id string. The id
		/// strings below must match the Java names and JNI signatures exactly, or the lookup fails
		/// at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArInfoAnnotationDataHolder", typeof (BarcodeArInfoAnnotationDataHolder));

		/// <summary>
		/// Returns the handle of the cached Java class, hiding the inherited class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base Java.Lang.Object this holder's member cache, so inherited calls resolve
		/// against its Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class, which the runtime compares with the real class of an
		/// instance when it dispatches calls.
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
		/// Adopts an existing Java reference under the given ownership mode. Because the
		/// constructor is internal, peers come from the runtime's GetObject and not from callers.
		/// </summary>
		internal BarcodeArInfoAnnotationDataHolder(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy Anchor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='getAnchor' and count(parameter)=0]"
			[Register ("getAnchor", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor;", "")]
			get {
				const string __id = "getAnchor.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor;";
				// GetObject consumes the returned local reference (TransferLocalRef) and returns
				// the existing or new anchor peer; a Java null becomes null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string BarcodeData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='getBarcodeData' and count(parameter)=0]"
			[Register ("getBarcodeData", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBarcodeData.()Ljava/lang/String;";
				// The Java string is copied into a .NET string and its local reference is freed.
				// The ! only silences the nullable warning.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe bool HasTip {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='getHasTip' and count(parameter)=0]"
			[Register ("getHasTip", "()Z", "")]
			get {
				const string __id = "getHasTip.()Z";
				// A JNI boolean is returned as bool with no conversion.
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe bool IsEntireAnnotationTappable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='isEntireAnnotationTappable' and count(parameter)=0]"
			[Register ("isEntireAnnotationTappable", "()Z", "")]
			get {
				const string __id = "isEntireAnnotationTappable.()Z";
				// This tap flag is read independently of HasTip; the two are separate Java calls.
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe int TipColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='getTipColor' and count(parameter)=0]"
			[Register ("getTipColor", "()I", "")]
			get {
				const string __id = "getTipColor.()I";
				// The tip colour is a raw 32-bit Java int, returned unchanged.
				int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
			get {
				const string __id = "getWidth.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
				// The width preset is mapped to its managed peer, and the returned local reference
				// is released.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string Component1 ()
		{
			const string __id = "component1.()Ljava/lang/String;";
			// This is the only string accessor, so by type it lines up with BarcodeData; it copies
			// and releases in the same way.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy Component2 ()
		{
			const string __id = "component2.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
			// This is the only width-preset accessor, matching Width by type; the ! adds no
			// runtime null check.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy Component3 ()
		{
			const string __id = "component3.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor;";
			// This is the only anchor accessor, matching Anchor by type.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Z", "")]
		public unsafe bool Component4 ()
		{
			const string __id = "component4.()Z";
			// Component4 and Component6 both return bool, as do HasTip and
			// IsEntireAnnotationTappable, so only the Java declaration order shows which flag each
			// one reads.
			bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()I", "")]
		public unsafe int Component5 ()
		{
			const string __id = "component5.()I";
			// This is the only int accessor, matching TipColor by type.
			int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArInfoAnnotationDataHolder']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()Z", "")]
		public unsafe bool Component6 ()
		{
			const string __id = "component6.()Z";
			// This is the second boolean accessor; see Component4 for why its flag can't be told
			// from the type.
			bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

	}
}
