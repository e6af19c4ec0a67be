/*
 * Wraps an existing Java object that describes one body row of an info annotation, and reads its
 * body element, width preset and whole-annotation tap flag. Each property and positional method
 * sends one JNI call through the shared member cache in _members. The call uses an id string that
 * names the Java method and its signature. The Java result is then turned into a managed value or
 * a managed peer. Instances come only from existing Java references, through the internal
 * constructor, and no member writes to the Java object.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArBodyElementRowDataHolder", DoNotGenerateAcw=true)]
	internal sealed class BarcodeArBodyElementRowDataHolder : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type. JniPeerMembers resolves the Java class
		/// on first use and caches each method ID under its "name.signature" key, so every __id
		/// string below must match the Java declaration exactly, or the lookup fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArBodyElementRowDataHolder", typeof (BarcodeArBodyElementRowDataHolder));

		/// <summary>
		/// Hides the base class_ref with the handle of this binding's own Java class, taken from
		/// the same cache used for method lookups.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member cache, so calls made through the base
		/// resolve against this Java class and not against java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class to the runtime, which compares it with the instance's
		/// actual class when deciding how to dispatch.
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
		/// Adopts a Java reference that already exists; transfer says whether this peer takes over
		/// the incoming reference or leaves it to the caller. Because it is internal, peers are
		/// built through Java.Lang.Object.GetObject rather than by user code.
		/// </summary>
		internal BarcodeArBodyElementRowDataHolder(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationBodyComponentProxy BodyElement {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']/method[@name='getBodyElement' and count(parameter)=0]"
			[Register ("getBodyElement", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationBodyComponent;", "")]
			get {
				const string __id = "getBodyElement.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationBodyComponent;";
				// The Java method is called nonvirtually on exactly this class. TransferLocalRef
				// lets GetObject take the local reference the call returns, reuse or create the
				// managed peer, and release that reference; a null Java result comes back as null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationBodyComponentProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsEntireAnnotationTappable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']/method[@name='isEntireAnnotationTappable' and count(parameter)=0]"
			[Register ("isEntireAnnotationTappable", "()Z", "")]
			get {
				const string __id = "isEntireAnnotationTappable.()Z";
				// A JNI boolean maps straight to bool with no conversion step.
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
			get {
				const string __id = "getWidth.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
				// Follows the same ownership rule as BodyElement: the returned local reference is
				// consumed by GetObject.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationBodyComponent;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationBodyComponentProxy Component1 ()
		{
			const string __id = "component1.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationBodyComponent;";
			// This is a positional accessor; its JNI return type matches BodyElement. The trailing
			// ! only silences nullable warnings and adds no runtime check.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationBodyComponentProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Z", "")]
		public unsafe bool Component2 ()
		{
			const string __id = "component2.()Z";
			// This is the positional counterpart by type of IsEntireAnnotationTappable, the only
			// boolean member.
			bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArBodyElementRowDataHolder']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy Component3 ()
		{
			const string __id = "component3.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
			// This is the positional counterpart by type of Width; like Component1 it consumes the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

	}
}
