/*
 * Exposes the read-only styling of an annotation header or footer, taken from an existing Java
 * holder object: its text, colours, text size, typeface, icon, width preset and two flags.
 * IsHeader is the one flag that tells whether the element sits at the top or at the bottom. Every
 * getter and every positional componentN method makes one nonvirtual JNI call, whose method is
 * looked up by an id string in the cached _members table. Object results come back as managed
 * peers or .NET strings, and each returned local reference is released. Values are only read,
 * never set.
 */
using System;
using Android.Runtime;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArHeaderFooterElementDataHolder", DoNotGenerateAcw=true)]
	internal sealed class BarcodeArHeaderFooterElementDataHolder : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class and its method IDs for this holder. Each key is
		/// "methodName.jniSignature", as in "getTextSize.()F", where F is the JNI code for float. A
		/// key that differs in any way from the Java declaration makes the lookup throw at run
		/// time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArHeaderFooterElementDataHolder", typeof (BarcodeArHeaderFooterElementDataHolder));

		/// <summary>
		/// Returns the handle of the cached Java class for this holder, hiding the inherited
		/// class_ref.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the base Java.Lang.Object at this type's member cache, so inherited calls resolve
		/// against the holder's Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Tells the runtime which Java class this binding represents, for comparison with the
		/// instance's real class during dispatch.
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
		/// Wraps a Java reference that already exists. transfer decides whether the incoming
		/// reference is taken over or left to its owner, and the runtime's GetObject is what
		/// normally builds these peers.
		/// </summary>
		internal BarcodeArHeaderFooterElementDataHolder(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe int BackgroundColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getBackgroundColor' and count(parameter)=0]"
			[Register ("getBackgroundColor", "()I", "")]
			get {
				const string __id = "getBackgroundColor.()I";
				// The colour arrives as a raw 32-bit Java int and is returned unchanged; no colour
				// type is built on the managed side.
				int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy Icon {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getIcon' and count(parameter)=0]"
			[Register ("getIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
			get {
				const string __id = "getIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				// GetObject takes ownership of the returned local reference (TransferLocalRef) and
				// maps it to an EvsanixIconProxy peer; if Java returns null, the result is null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsEntireAnnotationTappable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='isEntireAnnotationTappable' and count(parameter)=0]"
			[Register ("isEntireAnnotationTappable", "()Z", "")]
			get {
				const string __id = "isEntireAnnotationTappable.()Z";
				// A JNI boolean is returned as bool directly.
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe bool IsHeader {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='isHeader' and count(parameter)=0]"
			[Register ("isHeader", "()Z", "")]
			get {
				const string __id = "isHeader.()Z";
				// IsHeader is what separates a header from a footer, since both share this one
				// holder type.
				bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe string Text {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getText' and count(parameter)=0]"
			[Register ("getText", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getText.()Ljava/lang/String;";
				// JNIEnv.GetString copies the java.lang.String into a .NET string and frees the
				// local reference. The ! only suppresses the nullable warning, so a null Java
				// string still comes back as null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		public unsafe int TextColor {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getTextColor' and count(parameter)=0]"
			[Register ("getTextColor", "()I", "")]
			get {
				const string __id = "getTextColor.()I";
				// Like BackgroundColor, this is a plain 32-bit int passed through unchanged.
				int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public unsafe float TextSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getTextSize' and count(parameter)=0]"
			[Register ("getTextSize", "()F", "")]
			get {
				const string __id = "getTextSize.()F";
				// InvokeNonvirtualSingleMethod maps the JNI float (F) to a .NET float. The unit is
				// whatever the Java side uses.
				float __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
				return __rm;
			}
		}

		public unsafe global::Android.Graphics.Typeface? Typeface {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getTypeface' and count(parameter)=0]"
			[Register ("getTypeface", "()Landroid/graphics/Typeface;", "")]
			get {
				const string __id = "getTypeface.()Landroid/graphics/Typeface;";
				// Typeface is the only member here declared nullable. Once the returned local
				// reference is consumed, a Java null is returned as null.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
			get {
				const string __id = "getWidth.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
				// The width preset follows the same peer-mapping and reference-release rule as
				// Icon.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()I", "")]
		public unsafe int Component1 ()
		{
			const string __id = "component1.()I";
			// Component1 and Component6 both return int, as do BackgroundColor and TextColor, so
			// only the Java declaration order tells which colour each positional accessor returns;
			// don't pair them by type alone.
			int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy Component2 ()
		{
			const string __id = "component2.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
			// This is the only positional accessor returning an icon, matching Icon by type; the !
			// adds no null check.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			// This is the only string-returning accessor, matching Text by type; it uses the same
			// copy-and-release path as Text.
			return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component4' and count(parameter)=0]"
		[Register ("component4", "()Landroid/graphics/Typeface;", "")]
		public unsafe global::Android.Graphics.Typeface? Component4 ()
		{
			const string __id = "component4.()Landroid/graphics/Typeface;";
			// Matches Typeface by type, and a null result is allowed here, as it is there.
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component5' and count(parameter)=0]"
		[Register ("component5", "()F", "")]
		public unsafe float Component5 ()
		{
			const string __id = "component5.()F";
			// This is the only float accessor, matching TextSize by type.
			float __rm = _members.InstanceMethods.InvokeNonvirtualSingleMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component6' and count(parameter)=0]"
		[Register ("component6", "()I", "")]
		public unsafe int Component6 ()
		{
			const string __id = "component6.()I";
			// This is the second int accessor; see Component1 for why the colour it returns can't
			// be told from the type.
			int __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component7' and count(parameter)=0]"
		[Register ("component7", "()Z", "")]
		public unsafe bool Component7 ()
		{
			const string __id = "component7.()Z";
			// Component7 and Component9 both return bool, as do IsEntireAnnotationTappable and
			// IsHeader, so which flag each one reads depends on the Java declaration order.
			bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component8' and count(parameter)=0]"
		[Register ("component8", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
		public unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy Component8 ()
		{
			const string __id = "component8.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
			// This is the only width-preset accessor, matching Width by type, and it consumes the
			// returned local reference.
			return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui.annotations']/class[@name='BarcodeArHeaderFooterElementDataHolder']/method[@name='component9' and count(parameter)=0]"
		[Register ("component9", "()Z", "")]
		public unsafe bool Component9 ()
		{
			const string __id = "component9.()Z";
			// This is the second boolean accessor; see Component7 for why its flag can't be told
			// from the type.
			bool __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

	}
}
