/*
 * Reads values from static getters of a bound Java class over JNI and returns them as managed
 * static properties; the getter names mark them as defaults for barcode AR view parts such as
 * highlights, annotations, popovers and camera controls. Every getter builds a key from the Java
 * method name and its JNI signature, calls it through the shared _members table, and converts the
 * raw result: booleans, ints and floats pass straight through, strings go through
 * JNIEnv.GetString, and objects are wrapped with GetObject. Nothing is cached on the managed side,
 * so each read calls into Java again. The two preset methods pass one object argument and hold it
 * with GC.KeepAlive until the call returns. The nested WhenMappings class carries only peer
 * plumbing for its Java counterpart.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android;
using Evsanix.DataCapture.Core.Common.Geometry.Platform.Android;
using Evsanix.DataCapture.Core.Source.Platform.Android;
using Evsanix.DataCapture.Core.UI.Icon.Platform.Android;
using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
using Com.Evsanix.Datacapture.Barcode.AR.UI.Annotations.Statusicon;

namespace Evsanix.DataCapture.Barcode.Ar.UI
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']"
	[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults", DoNotGenerateAcw=true)]
	internal sealed class BarcodeArViewDefaults : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArViewDefaults Instance {
			// Reads the Java static field INSTANCE directly rather than calling a getter; the
			// field key joins the field name and its JNI type descriptor with a dot, and a
			// mismatch in either part makes the lookup fail on first read.
			get {
				// GetObjectValue yields a local JNI reference; TransferLocalRef hands that
				// reference to GetObject, which takes ownership of it, so nothing here deletes it.
				// The trailing ! only silences the nullable warning and adds no runtime check.
				return Java.Lang.Object.GetObject<Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArViewDefaults> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Raw JNI class handle of the bound Java class, taken from the peer type that _members
		/// resolves; the new modifier hides the class_ref inherited from Java.Lang.Object so code
		/// in this type gets this class rather than the base one.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime calls this constructor to wrap an existing Java object, such as the INSTANCE
		/// handle above; transfer tells the base class how to treat the handle it receives.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for binding constructor with same signature as another constructor(s)")]
		internal BarcodeArViewDefaults (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Peer member table shared by all members of this class: it ties the JNI class name to
		/// this managed type and resolves static fields and methods by the "name.signature" keys
		/// used below. If the class name string stops matching the Java class, every getter fails
		/// at lookup.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults", typeof (BarcodeArViewDefaults));

		/// <summary>
		/// Hands the base Object the same table, so anything the base resolves for this wrapper
		/// goes to this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the bound Java class handle to the base Object machinery; it reads the same peer
		/// reference as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type that _members was created with, pairing with ThresholdClass
		/// above.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultBarcodeArPopoverAnnotationButtonEnabled']"
		[Register ("getDefaultBarcodeArPopoverAnnotationButtonEnabled", "()Z", "")]
		public static unsafe bool DefaultBarcodeArPopoverAnnotationButtonEnabled {
			// The key must match the Java getter name and its ()Z signature exactly; the Z return
			// code is why the boolean invoke call is used.
			get {
				const string __id = "getDefaultBarcodeArPopoverAnnotationButtonEnabled.()Z";
				// A null argument pointer fits a method that takes no parameters; the JNI boolean
				// arrives as a C# bool.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultBarcodeArPopoverAnnotationButtonTextColor']"
		[Register ("getDefaultBarcodeArPopoverAnnotationButtonTextColor", "()I", "")]
		public static unsafe int DefaultBarcodeArPopoverAnnotationButtonTextColor {
			get {
				const string __id = "getDefaultBarcodeArPopoverAnnotationButtonTextColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultBarcodeArPopoverAnnotationButtonTextSize']"
		[Register ("getDefaultBarcodeArPopoverAnnotationButtonTextSize", "()F", "")]
		public static unsafe float DefaultBarcodeArPopoverAnnotationButtonTextSize {
			// The ()F signature returns a Java float, read with InvokeSingleMethod because Single
			// is the .NET name for a 32-bit float.
			get {
				const string __id = "getDefaultBarcodeArPopoverAnnotationButtonTextSize.()F";
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultBarcodeArPopoverAnnotationButtonTypeFace']"
		[Register ("getDefaultBarcodeArPopoverAnnotationButtonTypeFace", "()Landroid/graphics/Typeface;", "")]
		public static unsafe global::Android.Graphics.Typeface? DefaultBarcodeArPopoverAnnotationButtonTypeFace {
			// The object return needs InvokeObjectMethod plus a wrap step, unlike the primitive
			// getters above.
			get {
				const string __id = "getDefaultBarcodeArPopoverAnnotationButtonTypeFace.()Landroid/graphics/Typeface;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject on a null handle gives null, which matches the nullable Typeface
				// return; otherwise it yields a managed wrapper and takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultCameraPosition']"
		[global::Android.Runtime.Register ("getDefaultCameraPosition", "()Lcom/evsanix/datacapture/core/source/CameraPosition;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraPosition DefaultCameraPosition {
			// Same object path as the typeface getter, but the property is declared non-nullable.
			get {
				const string __id = "getDefaultCameraPosition.()Lcom/evsanix/datacapture/core/source/CameraPosition;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The ! does not guard anything at run time: if the Java getter returned null,
				// callers would still receive null.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Source.Platform.Android.CameraPosition> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultCameraSwitchControlPosition']"
		[global::Android.Runtime.Register ("getDefaultCameraSwitchControlPosition", "()Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor DefaultCameraSwitchControlPosition {
			// Returns an Anchor wrapper; the camera switch, torch and zoom position getters
			// further down all share this return type and code path.
			get {
				const string __id = "getDefaultCameraSwitchControlPosition.()Lcom/evsanix/datacapture/core/common/geometry/Anchor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Unlike the properties, this is a method with one object parameter; the Register
		/// signature names the Java preset type it takes and the Brush type it returns.
		/// </summary>
		[global::Android.Runtime.Register ("getDefaultCircleHighlightBrushFromPreset", "(Lcom/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArCircleHighlightPreset;)Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy? GetDefaultCircleHighlightBrushFromPreset (global::Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.BarcodeArCircleHighlightPresetProxy? preset)
		{
			// The try block exists only so the finally below runs whether the Java call returns or
			// throws.
			try {
				// One stack-allocated argument slot for the single parameter; stackalloc is why
				// the method is marked unsafe, and the buffer lives only until the method returns.
				var __args = stackalloc JniArgumentValue [1];
				// Casting to Java.Lang.Object lets a null preset become IntPtr.Zero, which Java
				// receives as a null argument; a non-null preset passes its JNI handle.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) preset) is null ? IntPtr.Zero : ((global::Java.Lang.Object?) preset)!.Handle);
				// The key is written inline rather than held in a const, but follows the same
				// name-dot-signature form as the properties.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("getDefaultCircleHighlightBrushFromPreset.(Lcom/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArCircleHighlightPreset;)Lcom/evsanix/datacapture/core/ui/style/Brush;", __args);
				// A null Brush from Java gives null here, matching the nullable return type.
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps preset reachable until the Java call has finished, so the collector cannot
				// finalize the wrapper and release its handle while Java still uses it; being in
				// finally, this also holds when the call throws.
				global::System.GC.KeepAlive (preset);
			}
		}

		/// <summary>
		/// Same one-argument shape as the brush method, but the F return code gives a float instead
		/// of an object.
		/// </summary>
		[global::Android.Runtime.Register ("getDefaultCircleHighlightSizeFromPreset", "(Lcom/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArCircleHighlightPreset;)F", "")]
		public static unsafe float GetDefaultCircleHighlightSizeFromPreset (global::Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.BarcodeArCircleHighlightPresetProxy? preset)
		{
			// As above, try exists only for the finally that keeps preset alive.
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null preset is passed as a Java null argument in the same way as in the brush
				// method.
				__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) preset) is null ? IntPtr.Zero : ((global::Java.Lang.Object?) preset)!.Handle);
				// The float comes back directly, so there is no handle to wrap or release.
				var __rm = _members.StaticMethods.InvokeSingleMethod ("getDefaultCircleHighlightSizeFromPreset.(Lcom/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArCircleHighlightPreset;)F", __args);
				return __rm;
			} finally {
				// Holds preset until after the call, as in the brush method.
				global::System.GC.KeepAlive (preset);
			}
		}

		/// <summary>
		/// This property carries no field reference comment, but the call path is the same as every
		/// other boolean getter.
		/// </summary>
		[global::Android.Runtime.Register ("getDefaultHapticsEnabled", "()Z", "")]
		public static unsafe bool DefaultHapticsEnabled {
			// Each read re-invokes the Java getter; nothing is stored between reads.
			get {
				const string __id = "getDefaultHapticsEnabled.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultHighlightIcon']"
		[global::Android.Runtime.Register ("getDefaultHighlightIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? DefaultHighlightIcon {
			// Icon getters return a nullable EvsanixIconProxy wrapper; a null icon from Java comes
			// back as null.
			get {
				const string __id = "getDefaultHighlightIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultHighlightIsPulsing']"
		[global::Android.Runtime.Register ("getDefaultHighlightIsPulsing", "()Z", "")]
		public static unsafe bool DefaultHighlightIsPulsing {
			// Boolean getter with the ()Z signature, read the same way as the other flags.
			get {
				const string __id = "getDefaultHighlightIsPulsing.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationAnchor']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationAnchor", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy DefaultInfoAnnotationAnchor {
			// Anchor for info annotations, wrapped from the returned Java object; the declared
			// non-nullable type relies on Java returning an object.
			get {
				const string __id = "getDefaultInfoAnnotationAnchor.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBackgroundColor']"
		[Register ("getDefaultInfoAnnotationBackgroundColor", "()I", "")]
		public static unsafe int DefaultInfoAnnotationBackgroundColor {
			// Int getter: the Java value is returned without conversion.
			get {
				const string __id = "getDefaultInfoAnnotationBackgroundColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementLeftIcon']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationBodyElementLeftIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? DefaultInfoAnnotationBodyElementLeftIcon {
			// Left-icon getter of the body element; a null icon from Java yields null.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementLeftIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementLeftIconTappable']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationBodyElementLeftIconTappable", "()Z", "")]
		public static unsafe bool DefaultInfoAnnotationBodyElementLeftIconTappable {
			// Flag read through InvokeBooleanMethod; the ()Z signature must match the Java getter.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementLeftIconTappable.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementRightIcon']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationBodyElementRightIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? DefaultInfoAnnotationBodyElementRightIcon {
			// Right-icon counterpart of the left-icon getter above, with the same null behavior.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementRightIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementRightIconTappable']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationBodyElementRightIconTappable", "()Z", "")]
		public static unsafe bool DefaultInfoAnnotationBodyElementRightIconTappable {
			// Boolean getter paired with the right icon, read like the left-icon flag.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementRightIconTappable.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementStyledText']"
		public string? DefaultInfoAnnotationBodyElementStyledText
		{
			// Unlike the other members this property is not static, so it is read through an
			// object such as Instance.
			get
			{
				// Reads the static CharSequence property below, which makes the Java call.
				var formattedText = DefaultInfoAnnotationBodyElementStyledTextFormatted;
			
				// ToString flattens the CharSequence to plain text, so any styling spans are lost;
				// a null CharSequence gives null through the ?. operator.
				return formattedText?.ToString();
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementStyledText']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationBodyElementStyledText", "()Ljava/lang/CharSequence;", "")]
		public static unsafe global::Java.Lang.ICharSequence? DefaultInfoAnnotationBodyElementStyledTextFormatted {
			// Returns the Java CharSequence as an interface wrapper, so styled text keeps its
			// spans for callers that can use them.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementStyledText.()Ljava/lang/CharSequence;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetObject wraps the returned handle as ICharSequence and gives null when Java
				// returned null.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementText']"
		[Register ("getDefaultInfoAnnotationBodyElementText", "()Ljava/lang/String;", "")]
		public static unsafe string? DefaultInfoAnnotationBodyElementText {
			// The String return type lets JNIEnv.GetString convert the result straight to a .NET
			// string.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementText.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// GetString copies the Java characters into a managed string and, because of
				// TransferLocalRef, releases the local reference; a null Java string gives null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementTextAlignment']"
		[Register ("getDefaultInfoAnnotationBodyElementTextAlignment", "()I", "")]
		public static unsafe int DefaultInfoAnnotationBodyElementTextAlignment {
			// Alignment comes back as a raw int; no enum mapping happens here, so callers
			// interpret the number themselves.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementTextAlignment.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementTextColor']"
		[Register ("getDefaultInfoAnnotationBodyElementTextColor", "()I", "")]
		public static unsafe int DefaultInfoAnnotationBodyElementTextColor {
			// Color getter returning the Java int as is, like the other color getters.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementTextColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementTextSize']"
		[Register ("getDefaultInfoAnnotationBodyElementTextSize", "()F", "")]
		public static unsafe float DefaultInfoAnnotationBodyElementTextSize {
			// Float getter; the F return code selects InvokeSingleMethod.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementTextSize.()F";
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationBodyElementTypeface']"
		[Register ("getDefaultInfoAnnotationBodyElementTypeface", "()Landroid/graphics/Typeface;", "")]
		public static unsafe global::Android.Graphics.Typeface? DefaultInfoAnnotationBodyElementTypeface {
			// Typeface for the body element, nullable and wrapped with GetObject like the popover
			// button typeface.
			get {
				const string __id = "getDefaultInfoAnnotationBodyElementTypeface.()Landroid/graphics/Typeface;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationEntireAnnotationTappable']"
		[Register ("getDefaultInfoAnnotationEntireAnnotationTappable", "()Z", "")]
		public static unsafe bool DefaultInfoAnnotationEntireAnnotationTappable {
			// Boolean flag for whole-annotation taps, read through the ()Z getter.
			get {
				const string __id = "getDefaultInfoAnnotationEntireAnnotationTappable.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationFooterBackgroundColor']"
		[Register ("getDefaultInfoAnnotationFooterBackgroundColor", "()I", "")]
		public static unsafe int DefaultInfoAnnotationFooterBackgroundColor {
			// Footer background color as a raw int from Java.
			get {
				const string __id = "getDefaultInfoAnnotationFooterBackgroundColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationFooterIcon']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationFooterIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? DefaultInfoAnnotationFooterIcon {
			// Footer icon wrapper; null when Java returns no icon.
			get {
				const string __id = "getDefaultInfoAnnotationFooterIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationFooterText']"
		[Register ("getDefaultInfoAnnotationFooterText", "()Ljava/lang/String;", "")]
		public static unsafe string? DefaultInfoAnnotationFooterText {
			// Footer text converted with JNIEnv.GetString; null from Java stays null.
			get {
				const string __id = "getDefaultInfoAnnotationFooterText.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationFooterTextColor']"
		[Register ("getDefaultInfoAnnotationFooterTextColor", "()I", "")]
		public static unsafe int DefaultInfoAnnotationFooterTextColor {
			// Footer text color, returned unchanged from the Java int.
			get {
				const string __id = "getDefaultInfoAnnotationFooterTextColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationFooterTextSize']"
		[Register ("getDefaultInfoAnnotationFooterTextSize", "()F", "")]
		public static unsafe float DefaultInfoAnnotationFooterTextSize {
			// Footer text size as a float from the ()F getter.
			get {
				const string __id = "getDefaultInfoAnnotationFooterTextSize.()F";
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationFooterTypeface']"
		[Register ("getDefaultInfoAnnotationFooterTypeface", "()Landroid/graphics/Typeface;", "")]
		public static unsafe global::Android.Graphics.Typeface? DefaultInfoAnnotationFooterTypeface {
			// Footer typeface wrapper; nullable like the other typeface getters.
			get {
				const string __id = "getDefaultInfoAnnotationFooterTypeface.()Landroid/graphics/Typeface;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHasTip']"
		[Register ("getDefaultInfoAnnotationHasTip", "()Z", "")]
		public static unsafe bool DefaultInfoAnnotationHasTip {
			// Boolean getter for the info annotation tip flag.
			get {
				const string __id = "getDefaultInfoAnnotationHasTip.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHeaderBackgroundColor']"
		[Register ("getDefaultInfoAnnotationHeaderBackgroundColor", "()I", "")]
		public static unsafe int DefaultInfoAnnotationHeaderBackgroundColor {
			// Header background color, a raw Java int.
			get {
				const string __id = "getDefaultInfoAnnotationHeaderBackgroundColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHeaderIcon']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationHeaderIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy? DefaultInfoAnnotationHeaderIcon {
			// Header icon wrapper, nullable like the footer icon.
			get {
				const string __id = "getDefaultInfoAnnotationHeaderIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHeaderText']"
		[Register ("getDefaultInfoAnnotationHeaderText", "()Ljava/lang/String;", "")]
		public static unsafe string? DefaultInfoAnnotationHeaderText {
			// Header text converted to a .NET string; null passes through.
			get {
				const string __id = "getDefaultInfoAnnotationHeaderText.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHeaderTextColor']"
		[Register ("getDefaultInfoAnnotationHeaderTextColor", "()I", "")]
		public static unsafe int DefaultInfoAnnotationHeaderTextColor {
			// Header text color, returned as the Java int.
			get {
				const string __id = "getDefaultInfoAnnotationHeaderTextColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHeaderTextSize']"
		[Register ("getDefaultInfoAnnotationHeaderTextSize", "()F", "")]
		public static unsafe float DefaultInfoAnnotationHeaderTextSize {
			// Header text size via InvokeSingleMethod.
			get {
				const string __id = "getDefaultInfoAnnotationHeaderTextSize.()F";
				var __rm = _members.StaticMethods.InvokeSingleMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationHeaderTypeface']"
		[Register ("getDefaultInfoAnnotationHeaderTypeface", "()Landroid/graphics/Typeface;", "")]
		public static unsafe global::Android.Graphics.Typeface? DefaultInfoAnnotationHeaderTypeface {
			// Header typeface wrapper, nullable.
			get {
				const string __id = "getDefaultInfoAnnotationHeaderTypeface.()Landroid/graphics/Typeface;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Typeface> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationTrigger']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationTrigger", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy? DefaultInfoAnnotationTrigger {
			// This trigger getter is declared nullable, while the popover and status icon trigger
			// getters below are not; the call and wrap steps are identical, so only the nullable
			// annotation differs.
			get {
				const string __id = "getDefaultInfoAnnotationTrigger.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultInfoAnnotationWidth']"
		[global::Android.Runtime.Register ("getDefaultInfoAnnotationWidth", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy DefaultInfoAnnotationWidth {
			// Width preset wrapper, declared non-nullable; the ! adds no run-time check.
			get {
				const string __id = "getDefaultInfoAnnotationWidth.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultIsEntirePopoverTappable']"
		[Register ("getDefaultIsEntirePopoverTappable", "()Z", "")]
		public static unsafe bool DefaultIsEntirePopoverTappable {
			// Boolean getter for whole-popover taps.
			get {
				const string __id = "getDefaultIsEntirePopoverTappable.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultPopoverAnnotationAnchor']"
		[global::Android.Runtime.Register ("getDefaultPopoverAnnotationAnchor", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor DefaultPopoverAnnotationAnchor {
			// Popover anchor wrapper; the type comes from the popover namespace imported at the
			// top.
			get {
				const string __id = "getDefaultPopoverAnnotationAnchor.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultPopoverAnnotationTrigger']"
		[global::Android.Runtime.Register ("getDefaultPopoverAnnotationTrigger", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy DefaultPopoverAnnotationTrigger {
			// Popover trigger, same Java return type as the info annotation trigger but declared
			// non-nullable.
			get {
				const string __id = "getDefaultPopoverAnnotationTrigger.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultRectangleHighlightBrush']"
		[Register ("getDefaultRectangleHighlightBrush", "()Lcom/evsanix/datacapture/core/ui/style/Brush;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy? DefaultRectangleHighlightBrush {
			// Rectangle highlight brush, nullable; unlike the circle brush it takes no preset
			// argument.
			get {
				const string __id = "getDefaultRectangleHighlightBrush.()Lcom/evsanix/datacapture/core/ui/style/Brush;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultShouldShowCameraSwitchControl']"
		[Register ("getDefaultShouldShowCameraSwitchControl", "()Z", "")]
		public static unsafe bool DefaultShouldShowCameraSwitchControl {
			// Boolean getter for showing the camera switch control.
			get {
				const string __id = "getDefaultShouldShowCameraSwitchControl.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultShouldShowTorchControl']"
		[Register ("getDefaultShouldShowTorchControl", "()Z", "")]
		public static unsafe bool DefaultShouldShowTorchControl {
			// Boolean getter for showing the torch control.
			get {
				const string __id = "getDefaultShouldShowTorchControl.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultShouldShowZoomControl']"
		[Register ("getDefaultShouldShowZoomControl", "()Z", "")]
		public static unsafe bool DefaultShouldShowZoomControl {
			// Boolean getter for showing the zoom control.
			get {
				const string __id = "getDefaultShouldShowZoomControl.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		/// <summary>
		/// The short Register name refers to the same Android.Runtime attribute as the fully
		/// qualified form used elsewhere.
		/// </summary>
		[Register ("getDefaultSoundEnabled", "()Z", "")]
		public static unsafe bool DefaultSoundEnabled {
			// Boolean getter read through InvokeBooleanMethod like the haptics flag.
			get {
				const string __id = "getDefaultSoundEnabled.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationAnchor']"
		[global::Android.Runtime.Register ("getDefaultStatusIconAnnotationAnchor", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/statusicon/BarcodeArStatusIconAnnotationAnchor;", "")]
		public static unsafe global::Com.Evsanix.Datacapture.Barcode.AR.UI.Annotations.Statusicon.BarcodeArStatusIconAnnotationAnchor DefaultStatusIconAnnotationAnchor {
			// The anchor type here comes from the Com.* namespace imported at the top, not from
			// the Platform.Android namespaces the other wrappers use.
			get {
				const string __id = "getDefaultStatusIconAnnotationAnchor.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/statusicon/BarcodeArStatusIconAnnotationAnchor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wrapped with GetObject and marked with ! like the other non-nullable object
				// getters.
				return global::Java.Lang.Object.GetObject<global::Com.Evsanix.Datacapture.Barcode.AR.UI.Annotations.Statusicon.BarcodeArStatusIconAnnotationAnchor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationBackgroundColor']"
		[Register ("getDefaultStatusIconAnnotationBackgroundColor", "()I", "")]
		public static unsafe int DefaultStatusIconAnnotationBackgroundColor {
			// Status icon background color as a raw Java int.
			get {
				const string __id = "getDefaultStatusIconAnnotationBackgroundColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationHasTip']"
		[Register ("getDefaultStatusIconAnnotationHasTip", "()Z", "")]
		public static unsafe bool DefaultStatusIconAnnotationHasTip {
			// Boolean getter for the status icon tip flag.
			get {
				const string __id = "getDefaultStatusIconAnnotationHasTip.()Z";
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationIcon']"
		[global::Android.Runtime.Register ("getDefaultStatusIconAnnotationIcon", "()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy DefaultStatusIconAnnotationIcon {
			// Unlike the other icon getters, this one is declared non-nullable; the ! does not
			// stop a null from Java reaching callers.
			get {
				const string __id = "getDefaultStatusIconAnnotationIcon.()Lcom/evsanix/datacapture/core/ui/icon/EvsanixIcon;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationText']"
		[Register ("getDefaultStatusIconAnnotationText", "()Ljava/lang/String;", "")]
		public static unsafe string? DefaultStatusIconAnnotationText {
			// Status icon text, converted with JNIEnv.GetString; null stays null.
			get {
				const string __id = "getDefaultStatusIconAnnotationText.()Ljava/lang/String;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationTextColor']"
		[Register ("getDefaultStatusIconAnnotationTextColor", "()I", "")]
		public static unsafe int DefaultStatusIconAnnotationTextColor {
			// Status icon text color returned unchanged.
			get {
				const string __id = "getDefaultStatusIconAnnotationTextColor.()I";
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
				return __rm;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultStatusIconAnnotationTrigger']"
		[global::Android.Runtime.Register ("getDefaultStatusIconAnnotationTrigger", "()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;", "")]
		public static unsafe global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy DefaultStatusIconAnnotationTrigger {
			// Status icon trigger, wrapped like the popover trigger.
			get {
				const string __id = "getDefaultStatusIconAnnotationTrigger.()Lcom/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultTorchControlPosition']"
		[global::Android.Runtime.Register ("getDefaultTorchControlPosition", "()Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor DefaultTorchControlPosition {
			// Torch control position, an Anchor wrapper like the camera switch position.
			get {
				const string __id = "getDefaultTorchControlPosition.()Lcom/evsanix/datacapture/core/common/geometry/Anchor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults']/field[@name='DefaultZoomControlPosition']"
		[global::Android.Runtime.Register ("getDefaultZoomControlPosition", "()Lcom/evsanix/datacapture/core/common/geometry/Anchor;", "")]
		public static unsafe global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor DefaultZoomControlPosition {
			// Zoom control position, the last Anchor getter; it follows the same object path.
			get {
				const string __id = "getDefaultZoomControlPosition.()Lcom/evsanix/datacapture/core/common/geometry/Anchor;";
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.evsanix.datacapture.barcode.ar.ui']/class[@name='BarcodeArViewDefaults.WhenMappings']"
		[global::Android.Runtime.Register ("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults$WhenMappings", DoNotGenerateAcw = true)]
		internal sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// Class handle of the nested Java class, resolved through the nested class's own
			/// _members, not the outer one.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Lets the runtime wrap an existing Java object of the nested class; no members in
			/// this class call Java.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "IDE0060:Remove unused parameter", Justification = "required for binding constructor with same signature as another constructor(s)")]
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Separate peer table for the nested class; the JNI name marks nesting with $, so the
			/// Java class name must match that form exactly.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults$WhenMappings", typeof (BarcodeArViewDefaults.WhenMappings));

			/// <summary>
			/// Gives the base Object the nested class's table, as the outer class does with its
			/// own.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Reports the nested class's JNI handle, the same value class_ref returns.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports the managed type that the nested table was created with.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

		}
	}
}
