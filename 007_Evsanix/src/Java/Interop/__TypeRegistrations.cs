/*
 * Maps Java class names in twenty-three core Java packages to managed type names for the Android
 * interop layer. RegisterPackages passes TypeManager two lists in matching order: the package
 * paths, and one lookup method per package. On its first call, a lookup method builds its
 * package's table of "javaName:managedName" strings and keeps it in a static field. It then hands
 * that table and the requested class name to Lookup. Lookup asks TypeManager.LookupTypeMapping for
 * the managed name and turns it into a Type with Type.GetType, giving null when nothing matches.
 */
using System;

namespace Java.Interop {
	/// <summary>
	/// Every member is static and every lookup method is private, so the only way to reach the
	/// lookup methods is through the delegates RegisterPackages hands to TypeManager; none of them
	/// can be used before that call.
	/// </summary>
	internal class __TypeRegistrations {

		/// <summary>
		/// There is one table field per package, declared in the same order as the lists in
		/// RegisterPackages. Each stays null until its lookup method's first call fills it. Later
		/// calls reuse that same array without rebuilding it, and nothing here ever sets a field
		/// back to null.
		/// </summary>
		static string[] package_com_evsanix_datacapture_core_area_mappings;
		static string[] package_com_evsanix_datacapture_core_capture_mappings;
		static string[] package_com_evsanix_datacapture_core_common_buffer_mappings;
		static string[] package_com_evsanix_datacapture_core_common_mappings;
		static string[] package_com_evsanix_datacapture_core_common_feedback_mappings;
		static string[] package_com_evsanix_datacapture_core_common_geometry_mappings;
		static string[] package_com_evsanix_datacapture_core_common_graphic_mappings;
		static string[] package_com_evsanix_datacapture_core_data_mappings;
		static string[] package_com_evsanix_datacapture_core_internal_sdk_battery_mappings;
		static string[] package_com_evsanix_datacapture_core_internal_sdk_feedback_mappings;
		static string[] package_com_evsanix_datacapture_core_internal_sdk_init_mappings;
		static string[] package_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_mappings;
		static string[] package_com_evsanix_datacapture_core_license_mappings;
		static string[] package_com_evsanix_datacapture_core_source_mappings;
		static string[] package_com_evsanix_datacapture_core_time_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_control_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_gesture_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_icon_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_orientation_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_overlay_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_style_mappings;
		static string[] package_com_evsanix_datacapture_core_ui_viewfinder_mappings;

		/// <summary>
		/// The two collection expressions are parallel. The package string at index i goes with the
		/// lookup delegate at index i, so "core/common/buffer" at index 2 pairs with
		/// lookup_..._common_buffer_package, also at index 2. When adding, removing or reordering a
		/// package, make the same change at the same index in both lists, and give the new package
		/// its own field and lookup method.
		/// </summary>
		public static void RegisterPackages ()
		{
			// Each method group converts to the delegate type that RegisterPackages expects. Only
			// "core/common" and "core/ui" are parents of other listed packages. Each child, such
			// as "core/ui/gesture", has its own entry and its own table rather than sharing its
			// parent's.
			TypeManager.RegisterPackages (["com/evsanix/datacapture/core/area", "com/evsanix/datacapture/core/capture", "com/evsanix/datacapture/core/common/buffer", "com/evsanix/datacapture/core/common", "com/evsanix/datacapture/core/common/feedback", "com/evsanix/datacapture/core/common/geometry", "com/evsanix/datacapture/core/common/graphic", "com/evsanix/datacapture/core/data", "com/evsanix/datacapture/core/internal/sdk/battery", "com/evsanix/datacapture/core/internal/sdk/feedback", "com/evsanix/datacapture/core/internal/sdk/init", "com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel", "com/evsanix/datacapture/core/license", "com/evsanix/datacapture/core/source", "com/evsanix/datacapture/core/time", "com/evsanix/datacapture/core/ui/control", "com/evsanix/datacapture/core/ui", "com/evsanix/datacapture/core/ui/gesture", "com/evsanix/datacapture/core/ui/icon", "com/evsanix/datacapture/core/ui/orientation", "com/evsanix/datacapture/core/ui/overlay", "com/evsanix/datacapture/core/ui/style", "com/evsanix/datacapture/core/ui/viewfinder"], [lookup_com_evsanix_datacapture_core_area_package, lookup_com_evsanix_datacapture_core_capture_package, lookup_com_evsanix_datacapture_core_common_buffer_package, lookup_com_evsanix_datacapture_core_common_package, lookup_com_evsanix_datacapture_core_common_feedback_package, lookup_com_evsanix_datacapture_core_common_geometry_package, lookup_com_evsanix_datacapture_core_common_graphic_package, lookup_com_evsanix_datacapture_core_data_package, lookup_com_evsanix_datacapture_core_internal_sdk_battery_package, lookup_com_evsanix_datacapture_core_internal_sdk_feedback_package, lookup_com_evsanix_datacapture_core_internal_sdk_init_package, lookup_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_package, lookup_com_evsanix_datacapture_core_license_package, lookup_com_evsanix_datacapture_core_source_package, lookup_com_evsanix_datacapture_core_time_package, lookup_com_evsanix_datacapture_core_ui_control_package, lookup_com_evsanix_datacapture_core_ui_package, lookup_com_evsanix_datacapture_core_ui_gesture_package, lookup_com_evsanix_datacapture_core_ui_icon_package, lookup_com_evsanix_datacapture_core_ui_orientation_package, lookup_com_evsanix_datacapture_core_ui_overlay_package, lookup_com_evsanix_datacapture_core_ui_style_package, lookup_com_evsanix_datacapture_core_ui_viewfinder_package]);
		}

		/// <summary>
		/// IL2057 is the trimming warning for Type.GetType called with a string the analyzer cannot
		/// see. With it suppressed, this call does not make trimming keep the listed types, and any
		/// type that trimming removes makes GetType return null here.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2057")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			// The shown code treats a null result as "this table has no mapping for javaType" and
			// a non-null result as the managed type name to resolve.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// Returning early keeps null away from Type.GetType, which throws on a null name. The
			// caller then gets null for an unmapped class instead of an exception.
			if (t == null)
				return null;
			// The name carries no assembly part, so Type.GetType searches only the calling
			// assembly and the core library. If the name is not found there, this overload returns
			// null rather than throwing.
			return Type.GetType (t);
		}
		/// <summary>
		/// Resolves classes of core/area. On the first call the field is null, so the two-entry
		/// table is built and stored, then passed with klass to Lookup. A second call, even for a
		/// different class, skips to Lookup with the same array.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_area_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_area_mappings == null) {
				// The collection expression creates a string array. The trailing comma after the
				// last entry adds no element, so this table has exactly two strings.
				package_com_evsanix_datacapture_core_area_mappings = [
					"com/evsanix/datacapture/core/area/RadiusLocationSelection:Evsanix.DataCapture.Core.Area.Platform.Android.RadiusLocationSelectionProxy",
					"com/evsanix/datacapture/core/area/RectangularLocationSelection:Evsanix.DataCapture.Core.Area.Platform.Android.RectangularLocationSelectionProxy",
				];
			}
			// Each entry puts a colon between the slash-separated Java name and the dotted managed
			// name; for example, RectangularLocationSelection pairs with
			// RectangularLocationSelectionProxy.
			return Lookup (package_com_evsanix_datacapture_core_area_mappings, klass);
		}

		/// <summary>
		/// The "$DefaultImpls" entries name nested Java classes, since JVM binary names join nested
		/// classes with "$". Their managed side writes the nesting with "/", as in
		/// IDataCaptureContextListenerProxy/DefaultImpls. New nested entries should keep that form
		/// so they match the existing ones.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_capture_package (string klass)
		{
			// The null check is the only thing that decides whether to build the table. After the
			// first call this branch never runs again in the process.
			if (package_com_evsanix_datacapture_core_capture_mappings == null) {
				package_com_evsanix_datacapture_core_capture_mappings = [
					"com/evsanix/datacapture/core/capture/DataCaptureContext:Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextProxy",
					"com/evsanix/datacapture/core/capture/DataCaptureContextBuilder:Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextBuilderProxy",
					"com/evsanix/datacapture/core/capture/DataCaptureContextFrameListener$DefaultImpls:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextFrameListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/core/capture/DataCaptureContextListener$DefaultImpls:Evsanix.DataCapture.Core.Capture.Platform.Android.IDataCaptureContextListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/core/capture/DataCaptureContextSettings:Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureContextSettingsProxy",
					"com/evsanix/datacapture/core/capture/DataCaptureVersion:Evsanix.DataCapture.Core.Capture.Platform.Android.DataCaptureVersionProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_capture_mappings, klass);
		}

		/// <summary>
		/// This is a one-entry table. Any core/common/buffer class other than EncodingRange finds
		/// no entry, and Lookup returns null.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_common_buffer_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_buffer_mappings == null) {
				package_com_evsanix_datacapture_core_common_buffer_mappings = [
					"com/evsanix/datacapture/core/common/buffer/EncodingRange:Evsanix.DataCapture.Core.Common.Buffer.Platform.Android.EncodingRangeProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_common_buffer_mappings, klass);
		}

		/// <summary>
		/// Only classes directly in core/common are listed here. A class such as
		/// core/common/feedback/Sound appears in the feedback table instead, and Direction keeps
		/// its simple name while ContextStatus gains a Proxy suffix.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_common_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_mappings == null) {
				package_com_evsanix_datacapture_core_common_mappings = [
					"com/evsanix/datacapture/core/common/ContextStatus:Evsanix.DataCapture.Core.Common.Platform.Android.ContextStatusProxy",
					"com/evsanix/datacapture/core/common/Direction:Evsanix.DataCapture.Core.Common.Platform.Android.Direction",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_common_mappings, klass);
		}

		/// <summary>
		/// A Proxy suffix is not implied: WaveFormVibration maps to a managed type of the same
		/// simple name, while the other five classes map to Proxy types. Each right-hand side is
		/// written out in full.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_common_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_feedback_mappings == null) {
				package_com_evsanix_datacapture_core_common_feedback_mappings = [
					"com/evsanix/datacapture/core/common/feedback/AssetSound:Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.AssetSoundProxy",
					"com/evsanix/datacapture/core/common/feedback/Feedback:Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.FeedbackProxy",
					"com/evsanix/datacapture/core/common/feedback/ResourceSound:Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.ResourceSoundProxy",
					"com/evsanix/datacapture/core/common/feedback/Sound:Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.SoundProxy",
					"com/evsanix/datacapture/core/common/feedback/Vibration:Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.VibrationProxy",
					"com/evsanix/datacapture/core/common/feedback/WaveFormVibration:Evsanix.DataCapture.Core.Common.Feedback.Platform.Android.WaveFormVibration",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_common_feedback_mappings, klass);
		}

		/// <summary>
		/// This table has nineteen entries, the most of any table here. Every Java class in it,
		/// including each Deserializer, maps to a managed type with the same simple name in the
		/// Geometry namespace.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_common_geometry_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_geometry_mappings == null) {
				package_com_evsanix_datacapture_core_common_geometry_mappings = [
					"com/evsanix/datacapture/core/common/geometry/Anchor:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor",
					"com/evsanix/datacapture/core/common/geometry/AnchorDeserializer:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.AnchorDeserializer",
					"com/evsanix/datacapture/core/common/geometry/FloatWithUnit:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.FloatWithUnit",
					"com/evsanix/datacapture/core/common/geometry/MarginsF:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.MarginsF",
					"com/evsanix/datacapture/core/common/geometry/MarginsWithUnit:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.MarginsWithUnit",
					"com/evsanix/datacapture/core/common/geometry/MeasureUnit:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.MeasureUnit",
					"com/evsanix/datacapture/core/common/geometry/Point:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Point",
					"com/evsanix/datacapture/core/common/geometry/PointDeserializer:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointDeserializer",
					"com/evsanix/datacapture/core/common/geometry/PointWithUnit:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit",
					"com/evsanix/datacapture/core/common/geometry/PointWithUnitDeserializer:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnitDeserializer",
					"com/evsanix/datacapture/core/common/geometry/Quadrilateral:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral",
					"com/evsanix/datacapture/core/common/geometry/QuadrilateralDeserializer:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.QuadrilateralDeserializer",
					"com/evsanix/datacapture/core/common/geometry/Rect:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Rect",
					"com/evsanix/datacapture/core/common/geometry/RectWithUnit:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.RectWithUnit",
					"com/evsanix/datacapture/core/common/geometry/Size2:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Size2",
					"com/evsanix/datacapture/core/common/geometry/SizeWithAspect:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.SizeWithAspect",
					"com/evsanix/datacapture/core/common/geometry/SizeWithUnit:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.SizeWithUnit",
					"com/evsanix/datacapture/core/common/geometry/SizeWithUnitAndAspect:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.SizeWithUnitAndAspect",
					"com/evsanix/datacapture/core/common/geometry/SizingMode:Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.SizingMode",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_common_geometry_mappings, klass);
		}

		/// <summary>
		/// The Java package "graphic" maps into a managed "Graphics" namespace, so managed names
		/// here cannot be derived from the Java path by changing case alone.
		/// ImageBuffer$WhenMappings resolves to a WhenMappings nested in ImageBufferProxy.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_common_graphic_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_common_graphic_mappings == null) {
				package_com_evsanix_datacapture_core_common_graphic_mappings = [
					"com/evsanix/datacapture/core/common/graphic/Channel:Evsanix.DataCapture.Core.Common.Graphics.Platform.Android.Channel",
					"com/evsanix/datacapture/core/common/graphic/ImageBuffer:Evsanix.DataCapture.Core.Common.Graphics.Platform.Android.ImageBufferProxy",
					"com/evsanix/datacapture/core/common/graphic/ImageBuffer$WhenMappings:Evsanix.DataCapture.Core.Common.Graphics.Platform.Android.ImageBufferProxy/WhenMappings",
					"com/evsanix/datacapture/core/common/graphic/ImagePlane:Evsanix.DataCapture.Core.Common.Graphics.Platform.Android.ImagePlaneProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_common_graphic_mappings, klass);
		}

		/// <summary>
		/// This table has two entries. ClusteringMode keeps its name, while Range maps to
		/// RangeProxy.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_data_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_data_mappings == null) {
				package_com_evsanix_datacapture_core_data_mappings = [
					"com/evsanix/datacapture/core/data/ClusteringMode:Evsanix.DataCapture.Core.Data.Platform.Android.ClusteringMode",
					"com/evsanix/datacapture/core/data/Range:Evsanix.DataCapture.Core.Data.Platform.Android.RangeProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_data_mappings, klass);
		}

		/// <summary>
		/// The "$Companion" entries map to a Companion nested in an I-prefixed managed type. For
		/// example, BatterySavingHandler$Companion becomes IBatterySavingHandler/Companion, in a
		/// namespace that is the capitalized Java package path.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_internal_sdk_battery_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_internal_sdk_battery_mappings == null) {
				package_com_evsanix_datacapture_core_internal_sdk_battery_mappings = [
					"com/evsanix/datacapture/core/internal/sdk/battery/BatterySavingHandler$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Battery.IBatterySavingHandler/Companion",
					"com/evsanix/datacapture/core/internal/sdk/battery/BatterySavingManager$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Battery.IBatterySavingManager/Companion",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_internal_sdk_battery_mappings, klass);
		}

		/// <summary>
		/// Only the companion is registered for this package, so a lookup of FeedbackEmitter itself
		/// finds no entry here and returns null.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_internal_sdk_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_internal_sdk_feedback_mappings == null) {
				package_com_evsanix_datacapture_core_internal_sdk_feedback_mappings = [
					"com/evsanix/datacapture/core/internal/sdk/feedback/FeedbackEmitter$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Feedback.IFeedbackEmitter/Companion",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_internal_sdk_feedback_mappings, klass);
		}

		/// <summary>
		/// There are two companion entries, LibraryLoader and LibraryLoaderInternal. Each resolves
		/// to the Companion nested in its own I-prefixed managed type.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_internal_sdk_init_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_internal_sdk_init_mappings == null) {
				package_com_evsanix_datacapture_core_internal_sdk_init_mappings = [
					"com/evsanix/datacapture/core/internal/sdk/init/LibraryLoader$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoader/Companion",
					"com/evsanix/datacapture/core/internal/sdk/init/LibraryLoaderInternal$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Init.ILibraryLoaderInternal/Companion",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_internal_sdk_init_mappings, klass);
		}

		/// <summary>
		/// Here the Java "ui" segment becomes "UI" on the managed side, while the other path
		/// segments are only capitalized, as in Internal.Sdk.UI.Cardscarousel.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_mappings == null) {
				package_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_mappings = [
					"com/evsanix/datacapture/core/internal/sdk/ui/cardscarousel/CardSubView$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.UI.Cardscarousel.ICardSubView/Companion",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_internal_sdk_ui_cardscarousel_mappings, klass);
		}

		/// <summary>
		/// Expiration and its three nested variants, Available, NotAvailable and Perpetual, each
		/// have their own entry. Resolving the outer class says nothing about a nested one, and a
		/// nested name without an entry returns null.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_license_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_license_mappings == null) {
				package_com_evsanix_datacapture_core_license_mappings = [
					"com/evsanix/datacapture/core/license/Expiration:Evsanix.DataCapture.Core.License.Platform.Android.ExpirationProxy",
					"com/evsanix/datacapture/core/license/Expiration$Available:Evsanix.DataCapture.Core.License.Platform.Android.ExpirationProxy/Available",
					"com/evsanix/datacapture/core/license/Expiration$NotAvailable:Evsanix.DataCapture.Core.License.Platform.Android.ExpirationProxy/NotAvailable",
					"com/evsanix/datacapture/core/license/Expiration$Perpetual:Evsanix.DataCapture.Core.License.Platform.Android.ExpirationProxy/Perpetual",
					"com/evsanix/datacapture/core/license/LicenseInfo:Evsanix.DataCapture.Core.License.Platform.Android.LicenseInfoProxy",
					"com/evsanix/datacapture/core/license/LicenseInfo$WhenMappings:Evsanix.DataCapture.Core.License.Platform.Android.LicenseInfoProxy/WhenMappings",
					"com/evsanix/datacapture/core/license/OpenSourceSoftwareLicenseInfo:Evsanix.DataCapture.Core.License.Platform.Android.OpenSourceSoftwareLicenseInfoProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_license_mappings, klass);
		}

		/// <summary>
		/// This table has eighteen entries. Among the top-level classes, BitmapFrameSource is the
		/// only one whose managed name differs by more than a Proxy suffix: it resolves to
		/// ImageFrameSourceProxy.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_source_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_source_mappings == null) {
				package_com_evsanix_datacapture_core_source_mappings = [
					"com/evsanix/datacapture/core/source/BatterySavingMode:Evsanix.DataCapture.Core.Source.Platform.Android.BatterySavingMode",
					"com/evsanix/datacapture/core/source/BitmapFrameSource:Evsanix.DataCapture.Core.Source.Platform.Android.ImageFrameSourceProxy",
					"com/evsanix/datacapture/core/source/Camera:Evsanix.DataCapture.Core.Source.Platform.Android.CameraProxy",
					"com/evsanix/datacapture/core/source/CameraPosition:Evsanix.DataCapture.Core.Source.Platform.Android.CameraPosition",
					"com/evsanix/datacapture/core/source/CameraPositionDeserializer:Evsanix.DataCapture.Core.Source.Platform.Android.CameraPositionDeserializer",
					"com/evsanix/datacapture/core/source/CameraSettings:Evsanix.DataCapture.Core.Source.Platform.Android.CameraSettingsProxy",
					"com/evsanix/datacapture/core/source/FocusGestureStrategy:Evsanix.DataCapture.Core.Source.Platform.Android.FocusGestureStrategy",
					"com/evsanix/datacapture/core/source/FocusGestureStrategyDeserializer:Evsanix.DataCapture.Core.Source.Platform.Android.FocusGestureStrategyDeserializer",
					"com/evsanix/datacapture/core/source/FrameSource$DefaultImpls:Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceProxy/DefaultImpls",
					"com/evsanix/datacapture/core/source/FrameSourceListener$DefaultImpls:Evsanix.DataCapture.Core.Source.Platform.Android.IFrameSourceListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/core/source/FrameSourceState:Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceState",
					"com/evsanix/datacapture/core/source/FrameSourceStateDeserializer:Evsanix.DataCapture.Core.Source.Platform.Android.FrameSourceStateDeserializer",
					"com/evsanix/datacapture/core/source/ScanIntention:Evsanix.DataCapture.Core.Source.Platform.Android.ScanIntention",
					"com/evsanix/datacapture/core/source/SequenceFrameSource:Evsanix.DataCapture.Core.Source.Platform.Android.SequenceFrameSourceProxy",
					"com/evsanix/datacapture/core/source/TorchState:Evsanix.DataCapture.Core.Source.Platform.Android.TorchState",
					"com/evsanix/datacapture/core/source/TorchStateDeserializer:Evsanix.DataCapture.Core.Source.Platform.Android.TorchStateDeserializer",
					"com/evsanix/datacapture/core/source/VideoResolution:Evsanix.DataCapture.Core.Source.Platform.Android.VideoResolution",
					"com/evsanix/datacapture/core/source/VideoResolutionDeserializer:Evsanix.DataCapture.Core.Source.Platform.Android.VideoResolutionDeserializer",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_source_mappings, klass);
		}

		/// <summary>
		/// The Java classes live in core/time, but their managed types sit under an
		/// Internal.Sdk.Time namespace. The companion here is nested in the managed class
		/// TimeInterval itself, not in an I-prefixed type.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_time_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_time_mappings == null) {
				package_com_evsanix_datacapture_core_time_mappings = [
					"com/evsanix/datacapture/core/time/TimeInterval:Com.Evsanix.Datacapture.Core.Internal.Sdk.Time.Platform.Android.TimeInterval",
					"com/evsanix/datacapture/core/time/TimeInterval$Companion:Com.Evsanix.Datacapture.Core.Internal.Sdk.Time.Platform.Android.TimeInterval/Companion",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_time_mappings, klass);
		}

		/// <summary>
		/// TorchSwitchControl and its $WhenMappings resolve to TorchSwitchControlProxy and a
		/// WhenMappings nested in it. ZoomSwitchControl has no nested entry, and Control appears
		/// only through its $DefaultImpls.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_control_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_control_mappings == null) {
				package_com_evsanix_datacapture_core_ui_control_mappings = [
					"com/evsanix/datacapture/core/ui/control/Control$DefaultImpls:Evsanix.DataCapture.Core.UI.Control.Platform.Android.IControlProxy/DefaultImpls",
					"com/evsanix/datacapture/core/ui/control/TorchSwitchControl:Evsanix.DataCapture.Core.UI.Control.Platform.Android.TorchSwitchControlProxy",
					"com/evsanix/datacapture/core/ui/control/TorchSwitchControl$WhenMappings:Evsanix.DataCapture.Core.UI.Control.Platform.Android.TorchSwitchControlProxy/WhenMappings",
					"com/evsanix/datacapture/core/ui/control/ZoomSwitchControl:Evsanix.DataCapture.Core.UI.Control.Platform.Android.ZoomSwitchControlProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_control_mappings, klass);
		}

		/// <summary>
		/// Only DataCaptureView and LogoStyle sit directly in core/ui. DataCaptureView maps into
		/// the plain UI namespace with no Platform.Android segment, while LogoStyle maps to
		/// LogoStyleProxy under UI.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_mappings == null) {
				package_com_evsanix_datacapture_core_ui_mappings = [
					"com/evsanix/datacapture/core/ui/DataCaptureView:Evsanix.DataCapture.Core.UI.DataCaptureView",
					"com/evsanix/datacapture/core/ui/LogoStyle:Evsanix.DataCapture.Core.UI.LogoStyleProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_mappings, klass);
		}

		/// <summary>
		/// The Java segment "gesture" becomes "Gestures" on the managed side. The two listener
		/// entries are $DefaultImpls nested in I-prefixed proxy types, while SwipeToZoom and
		/// TapToFocus map to their Proxy types.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_gesture_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_gesture_mappings == null) {
				package_com_evsanix_datacapture_core_ui_gesture_mappings = [
					"com/evsanix/datacapture/core/ui/gesture/FocusGestureListener$DefaultImpls:Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IFocusGestureListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/core/ui/gesture/SwipeToZoom:Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.SwipeToZoomProxy",
					"com/evsanix/datacapture/core/ui/gesture/TapToFocus:Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.TapToFocusProxy",
					"com/evsanix/datacapture/core/ui/gesture/ZoomGestureListener$DefaultImpls:Evsanix.DataCapture.Core.UI.Gestures.Platform.Android.IZoomGestureListenerProxy/DefaultImpls",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_gesture_mappings, klass);
		}

		/// <summary>
		/// There are four entries, each resolving to the Java simple name plus a Proxy suffix in
		/// the Icon namespace.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_icon_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_icon_mappings == null) {
				package_com_evsanix_datacapture_core_ui_icon_mappings = [
					"com/evsanix/datacapture/core/ui/icon/EvsanixIcon:Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconProxy",
					"com/evsanix/datacapture/core/ui/icon/EvsanixIconBuilder:Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconBuilderProxy",
					"com/evsanix/datacapture/core/ui/icon/EvsanixIconShape:Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconShapeProxy",
					"com/evsanix/datacapture/core/ui/icon/EvsanixIconType:Evsanix.DataCapture.Core.UI.Icon.Platform.Android.EvsanixIconTypeProxy",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_icon_mappings, klass);
		}

		/// <summary>
		/// Both entries keep the Java simple name unchanged in the Orientation namespace.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_orientation_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_orientation_mappings == null) {
				package_com_evsanix_datacapture_core_ui_orientation_mappings = [
					"com/evsanix/datacapture/core/ui/orientation/DeviceOrientation:Evsanix.DataCapture.Core.UI.Orientation.Platform.Android.DeviceOrientation",
					"com/evsanix/datacapture/core/ui/orientation/DeviceOrientationMapper:Evsanix.DataCapture.Core.UI.Orientation.Platform.Android.DeviceOrientationMapper",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_orientation_mappings, klass);
		}

		/// <summary>
		/// ColorFillOverlay and its $Companion both resolve within the same managed class, with the
		/// companion written as ColorFillOverlay/Companion.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_overlay_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_overlay_mappings == null) {
				package_com_evsanix_datacapture_core_ui_overlay_mappings = [
					"com/evsanix/datacapture/core/ui/overlay/ColorFillOverlay:Evsanix.DataCapture.Core.UI.Overlay.Platform.Android.ColorFillOverlay",
					"com/evsanix/datacapture/core/ui/overlay/ColorFillOverlay$Companion:Evsanix.DataCapture.Core.UI.Overlay.Platform.Android.ColorFillOverlay/Companion",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_overlay_mappings, klass);
		}

		/// <summary>
		/// Brush maps to BrushProxy, while BrushDeserializer and BrushSerializer keep their own
		/// names.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_style_package (string klass)
		{
			if (package_com_evsanix_datacapture_core_ui_style_mappings == null) {
				package_com_evsanix_datacapture_core_ui_style_mappings = [
					"com/evsanix/datacapture/core/ui/style/Brush:Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushProxy",
					"com/evsanix/datacapture/core/ui/style/BrushDeserializer:Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushDeserializer",
					"com/evsanix/datacapture/core/ui/style/BrushSerializer:Evsanix.DataCapture.Core.UI.Style.Platform.Android.BrushSerializer",
				];
			}
			return Lookup (package_com_evsanix_datacapture_core_ui_style_mappings, klass);
		}

		/// <summary>
		/// This table has eleven entries. The Kt classes and their $WhenMappings keep their simple
		/// names, whereas AimerViewfinder, RectangularViewfinder and RectangularViewfinderAnimation
		/// map to Proxy types.
		/// </summary>
		static Type? lookup_com_evsanix_datacapture_core_ui_viewfinder_package (string klass)
		{
			// As in every lookup method here, the table is built on the first call and the same
			// array is reused from then on.
			if (package_com_evsanix_datacapture_core_ui_viewfinder_mappings == null) {
				package_com_evsanix_datacapture_core_ui_viewfinder_mappings = [
					"com/evsanix/datacapture/core/ui/viewfinder/AimerViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.AimerViewfinderProxy",
					"com/evsanix/datacapture/core/ui/viewfinder/LaserlineViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.LaserlineViewfinder",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderProxy",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderAnimation:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderAnimationProxy",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyle:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderLineStyle",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyleKt:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderLineStyleKt",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderLineStyleKt$WhenMappings:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderLineStyleKt/WhenMappings",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyle:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderStyle",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyleKt:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderStyleKt",
					"com/evsanix/datacapture/core/ui/viewfinder/RectangularViewfinderStyleKt$WhenMappings:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.RectangularViewfinderStyleKt/WhenMappings",
					"com/evsanix/datacapture/core/ui/viewfinder/TargetAimerViewfinder:Evsanix.DataCapture.Core.UI.Viewfinder.Platform.Android.TargetAimerViewfinder",
				];
			}
			// A class of core/ui/viewfinder with no entry here gets null back from Lookup, the
			// same result as every other table gives for an unmapped class.
			return Lookup (package_com_evsanix_datacapture_core_ui_viewfinder_mappings, klass);
		}
	}
}
