/*
 * Maps Java class names from a set of barcode library packages to the managed .NET types that wrap
 * them, so the Android runtime bridge can find a .NET type for a Java object it receives.
 * RegisterPackages gives the runtime's TypeManager a list of package paths and, position by
 * position, one lookup delegate per path. When a Java name in one of those packages must be
 * resolved, that package's lookup builds its name table on first use and caches it in a static
 * field. It then passes the table and the name to Lookup, which has TypeManager match the name and
 * resolves the managed type name with Type.GetType.
 */
using System;
using System.Collections.Generic;

namespace Java.Interop {

	/// <summary>
	/// Holds no instance state, and every member is static. Each per-package table is filled only
	/// when first needed, so a package whose classes are never looked up never allocates its
	/// strings. Adding a Java class to a known package means adding one "javaName:managedName" line
	/// to that package's table. Adding a package means a new field, a new lookup method, and a
	/// matching entry at the same index in both arrays passed by RegisterPackages.
	/// </summary>
	class __TypeRegistrations {
		/// <summary>
		/// Each of these fields caches one package's table and stays null until that package's
		/// lookup first runs. Every string has the form "java/binary/Name:Managed.Type.Name". The
		/// part before the colon is the full slash-separated Java name, matched exactly. The part
		/// after it is the managed name handed to Type.GetType. Because each lookup tests its field
		/// for null before filling it, later calls reuse the cached array instead of rebuilding it.
		/// </summary>
		static string [] package_com_evsanix_datacapture_barcode_ar_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ar_feedback_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ar_ui_annotations_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ar_ui_annotations_info_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ar_ui_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ar_ui_highlight_mappings;
		static string [] package_com_evsanix_datacapture_barcode_batch_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_batch_data_mappings;
		static string [] package_com_evsanix_datacapture_barcode_batch_ui_overlay_mappings;
		static string [] package_com_evsanix_datacapture_barcode_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_count_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_count_capture_list_mappings;
		static string [] package_com_evsanix_datacapture_barcode_count_capture_map_mappings;
		static string [] package_com_evsanix_datacapture_barcode_count_feedback_mappings;
		static string [] package_com_evsanix_datacapture_barcode_count_ui_view_mappings;
		static string [] package_com_evsanix_datacapture_barcode_count_ui_view_status_mappings;
		static string [] package_com_evsanix_datacapture_barcode_data_mappings;
		static string [] package_com_evsanix_datacapture_barcode_feedback_mappings;
		static string [] package_com_evsanix_datacapture_barcode_filter_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_filter_ui_overlay_mappings;
		static string [] package_com_evsanix_datacapture_barcode_find_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_find_feedback_mappings;
		static string [] package_com_evsanix_datacapture_barcode_find_ui_mappings;
		static string [] package_com_evsanix_datacapture_barcode_pick_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_pick_data_mappings;
		static string [] package_com_evsanix_datacapture_barcode_pick_ui_mappings;
		static string [] package_com_evsanix_datacapture_barcode_selection_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_selection_feedback_mappings;
		static string [] package_com_evsanix_datacapture_barcode_selection_ui_overlay_mappings;
		static string [] package_com_evsanix_datacapture_barcode_spark_capture_mappings;
		static string [] package_com_evsanix_datacapture_barcode_spark_feedback_mappings;
		static string [] package_com_evsanix_datacapture_barcode_spark_ui_mappings;
		static string [] package_com_evsanix_datacapture_barcode_ui_overlay_mappings;


		/// <summary>
		/// Registers all 34 package paths and their lookups in a single call. No table is built and
		/// no type is resolved here. Only the delegates are handed over, and they run later, one
		/// package at a time, when the runtime needs a managed type for a Java name in that
		/// package.
		/// </summary>
		public static void RegisterPackages ()
		{
			// TypeManager.RegisterPackages pairs the two arrays by index: the first path goes with
			// the first converter, and so on. Both arrays here hold 34 items in the same order.
			// For example, index 3 pairs ".../ar/ui/annotations/info" with the annotations-info
			// lookup. A path inserted without its converter at the same index would send that
			// package's names to another package's table, where they would not be found. Parent
			// and child packages such as ar/ui and ar/ui/annotations are listed separately,
			// because a name is resolved against its own exact package path.
			TypeManager.RegisterPackages (
					new[] {
							"com/evsanix/datacapture/barcode/ar/capture",
							"com/evsanix/datacapture/barcode/ar/feedback",
							"com/evsanix/datacapture/barcode/ar/ui/annotations",
							"com/evsanix/datacapture/barcode/ar/ui/annotations/info",
							"com/evsanix/datacapture/barcode/ar/ui/annotations/popover",
							"com/evsanix/datacapture/barcode/ar/ui",
							"com/evsanix/datacapture/barcode/ar/ui/highlight",
							"com/evsanix/datacapture/barcode/batch/capture",
							"com/evsanix/datacapture/barcode/batch/data",
							"com/evsanix/datacapture/barcode/batch/ui/overlay",
							"com/evsanix/datacapture/barcode/capture",
							"com/evsanix/datacapture/barcode/count/capture",
							"com/evsanix/datacapture/barcode/count/capture/list",
							"com/evsanix/datacapture/barcode/count/capture/map",
							"com/evsanix/datacapture/barcode/count/feedback",
							"com/evsanix/datacapture/barcode/count/ui/view",
							"com/evsanix/datacapture/barcode/count/ui/view/status",
							"com/evsanix/datacapture/barcode/data",
							"com/evsanix/datacapture/barcode/feedback",
							"com/evsanix/datacapture/barcode/filter/capture",
							"com/evsanix/datacapture/barcode/filter/ui/overlay",
							"com/evsanix/datacapture/barcode/find/capture",
							"com/evsanix/datacapture/barcode/find/feedback",
							"com/evsanix/datacapture/barcode/find/ui",
							"com/evsanix/datacapture/barcode/pick/capture",
							"com/evsanix/datacapture/barcode/pick/data",
							"com/evsanix/datacapture/barcode/pick/ui",
							"com/evsanix/datacapture/barcode/selection/capture",
							"com/evsanix/datacapture/barcode/selection/feedback",
							"com/evsanix/datacapture/barcode/selection/ui/overlay",
							"com/evsanix/datacapture/barcode/spark/capture",
							"com/evsanix/datacapture/barcode/spark/feedback",
							"com/evsanix/datacapture/barcode/spark/ui",
							"com/evsanix/datacapture/barcode/ui/overlay",
					}, new Converter<string, Type>[] {
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_feedback_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_ui_annotations_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_ui_annotations_info_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_ui_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ar_ui_highlight_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_batch_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_batch_data_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_batch_ui_overlay_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_count_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_count_capture_list_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_count_capture_map_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_count_feedback_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_count_ui_view_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_count_ui_view_status_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_data_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_feedback_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_filter_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_filter_ui_overlay_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_find_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_find_feedback_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_find_ui_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_pick_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_pick_data_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_pick_ui_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_selection_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_selection_feedback_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_selection_ui_overlay_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_spark_capture_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_spark_feedback_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_spark_ui_package,
							(Converter<string, Type>) lookup_com_evsanix_datacapture_barcode_ui_overlay_package,
					}
			);
		}

		/// <summary>
		/// Shared by every per-package lookup: returns the managed Type for javaType, or null when
		/// the table has no entry for it. The attribute silences the trimming analyzer's IL2057
		/// warning, which Type.GetType triggers when called with a name not known at build time. It
		/// only suppresses the message and does not by itself keep any named type in a trimmed app.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type Lookup (string[] mappings, string javaType)
		{
			// TypeManager.LookupTypeMapping binary-searches mappings, comparing javaType with the
			// part of each entry before the colon. It returns the text after the colon, or null
			// when no entry matches. Example: ".../batch/data/TrackedObject" searched in the
			// two-entry batch/data table matches the second entry and yields
			// "...Batch.Data.Platform.Android.TrackedObject". Because the search is binary, a
			// table's entries must stay in ordinal order of their Java names for every entry to be
			// found.
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// The null test is needed because Type.GetType(string) throws on a null argument; with
			// it, an unmatched Java name gives null rather than an exception. The managed names
			// carry no assembly qualifier. Type.GetType therefore looks only in the calling
			// assembly and the core library, and returns null when the type is in neither.
			return t == null ? null : Type.GetType (t);
		}

		/// <summary>
		/// Resolves names in the ar/capture package against a four-entry table. Trace:
		/// ".../ar/capture/BarcodeArSession" matches the third entry and yields
		/// "...Ar.Capture.Platform.Android.BarcodeArSessionProxy". The listener appears only as
		/// "BarcodeArListener$DefaultImpls", so the plain "BarcodeArListener" has no entry here and
		/// resolves to null.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_capture_package (string klass)
		{
			// Filled only while the field is still null: the first call pays for allocating the
			// array and its strings, and every later call reuses the same array.
			if (package_com_evsanix_datacapture_barcode_ar_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/capture/BarcodeAr:Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArProxy",
					"com/evsanix/datacapture/barcode/ar/capture/BarcodeArListener$DefaultImpls:Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.IBarcodeArListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/ar/capture/BarcodeArSession:Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArSessionProxy",
					"com/evsanix/datacapture/barcode/ar/capture/BarcodeArSettings:Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android.BarcodeArSettingsProxy",
			};
			// Whatever Lookup returns, including null for an unknown class, goes straight back to
			// TypeManager. This method adds no fallback of its own.
			return Lookup (package_com_evsanix_datacapture_barcode_ar_capture_mappings, klass);
		}

		/// <summary>
		/// A one-entry table, so only the exact name ".../ar/feedback/BarcodeArFeedback" resolves.
		/// Any other name, including a nested one such as "BarcodeArFeedback$Something", gets null
		/// from Lookup, since nothing in the comparison strips or shortens the Java name.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ar_feedback_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_feedback_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/feedback/BarcodeArFeedback:Evsanix.DataCapture.Barcode.Ar.Feedback.Platform.Android.BarcodeArFeedbackProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ar_feedback_mappings, klass);
		}

		/// <summary>
		/// Ten entries in ordinal order of the Java name. "$" sorts before letters, so
		/// "BarcodeArInfoAnnotation$WhenMappings" sits between "BarcodeArInfoAnnotation" and
		/// "BarcodeArInfoAnnotationDataHolder". A new line must go at its sorted position, or the
		/// binary search may miss it or a neighbour. The data-holder entries map to managed names
		/// without a "Proxy" suffix; the managed name is taken from the table as written, not
		/// derived from the Java name.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_ui_annotations_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ar_ui_annotations_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_ui_annotations_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArAnnotationTrigger:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArAnnotationTriggerProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArBodyElementDataHolder:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArBodyElementDataHolder",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArBodyElementRowDataHolder:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArBodyElementRowDataHolder",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArHeaderFooterElementDataHolder:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArHeaderFooterElementDataHolder",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArInfoAnnotation:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArInfoAnnotationProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArInfoAnnotation$WhenMappings:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArInfoAnnotationProxy/WhenMappings",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArInfoAnnotationDataHolder:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArInfoAnnotationDataHolder",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArPopoverAnnotation:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArPopoverAnnotationProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArPopoverAnnotation$Companion:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArPopoverAnnotationProxy/Companion",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/BarcodeArStatusIconAnnotation:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android.BarcodeArStatusIconAnnotationProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ar_ui_annotations_mappings, klass);
		}

		/// <summary>
		/// Seven entries for ar/ui/annotations/info. This package is registered on its own even
		/// though its path begins with ar/ui/annotations, so
		/// ".../annotations/info/BarcodeArInfoAnnotationHeader" is resolved only here. The listener
		/// entry maps the Java "$DefaultImpls" name to a managed
		/// "IBarcodeArInfoAnnotationListenerProxy/DefaultImpls"; the added "I" prefix comes from
		/// the table, not from any conversion.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_ui_annotations_info_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ar_ui_annotations_info_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_ui_annotations_info_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationAnchor:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationAnchorProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationBodyComponent:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationBodyComponentProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationFooter:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationFooterProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationHeader:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationHeaderProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationListener$DefaultImpls:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.IBarcodeArInfoAnnotationListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/info/BarcodeArInfoAnnotationWidthPreset$WhenMappings:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Info.Platform.Android.BarcodeArInfoAnnotationWidthPresetProxy/WhenMappings",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ar_ui_annotations_info_mappings, klass);
		}

		/// <summary>
		/// Three entries. The anchor maps to a managed name without a "Proxy" suffix, while the
		/// button and listener entries have one. When adding a class, copy the exact managed name:
		/// a misspelt one still matches on the Java side, but Type.GetType then returns null and so
		/// does the lookup.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationAnchor:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationAnchor",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationButton:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.BarcodeArPopoverAnnotationButtonProxy",
					"com/evsanix/datacapture/barcode/ar/ui/annotations/popover/BarcodeArPopoverAnnotationListener$DefaultImpls:Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Popover.Platform.Android.IBarcodeArPopoverAnnotationListenerProxy/DefaultImpls",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ar_ui_annotations_popover_mappings, klass);
		}

		/// <summary>
		/// Four entries for ar/ui itself. These managed names sit directly in "...Ar.UI", with no
		/// "Platform.Android" segment, unlike the annotation and highlight subpackages. The table
		/// is the only place that pairs the two names, so moving a managed type to another
		/// namespace also requires editing its entry here.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_ui_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ar_ui_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_ui_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/ui/BarcodeArView:Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArView",
					"com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults:Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArViewDefaults",
					"com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewDefaults$WhenMappings:Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArViewDefaults/WhenMappings",
					"com/evsanix/datacapture/barcode/ar/ui/BarcodeArViewSettings:Evsanix.DataCapture.Barcode.Ar.UI.BarcodeArViewSettingsProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ar_ui_mappings, klass);
		}

		/// <summary>
		/// Four entries. "BarcodeArHighlightProvider$Companion" is listed but the plain
		/// "BarcodeArHighlightProvider" is not, so a lookup of the plain name returns null here.
		/// Only the binary names listed, nested ones included, resolve.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ar_ui_highlight_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ar_ui_highlight_mappings == null)
				package_com_evsanix_datacapture_barcode_ar_ui_highlight_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArCircleHighlight:Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.BarcodeArCircleHighlightProxy",
					"com/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArCircleHighlightPreset:Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.BarcodeArCircleHighlightPresetProxy",
					"com/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArHighlightProvider$Companion:Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.IBarcodeArHighlightProviderProxy/Companion",
					"com/evsanix/datacapture/barcode/ar/ui/highlight/BarcodeArRectangleHighlight:Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android.BarcodeArRectangleHighlightProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ar_ui_highlight_mappings, klass);
		}

		/// <summary>
		/// Five entries. Trace: ".../batch/capture/BarcodeBatchSettings" is the last entry and
		/// yields "...Batch.Capture.Platform.Android.BarcodeBatchSettingsProxy". The match is on
		/// exact characters, so a name that differs only in letter case, such as
		/// "barcodeBatchSettings", finds nothing.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_batch_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_batch_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_batch_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/batch/capture/BarcodeBatch:Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android.BarcodeBatchProxy",
					"com/evsanix/datacapture/barcode/batch/capture/BarcodeBatchLicenseInfo:Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android.BarcodeBatchLicenseInfo",
					"com/evsanix/datacapture/barcode/batch/capture/BarcodeBatchListener$DefaultImpls:Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android.IBarcodeBatchListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/batch/capture/BarcodeBatchSession:Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android.BarcodeBatchSessionProxy",
					"com/evsanix/datacapture/barcode/batch/capture/BarcodeBatchSettings:Evsanix.DataCapture.Barcode.Batch.Capture.Platform.Android.BarcodeBatchSettingsProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_batch_capture_mappings, klass);
		}

		/// <summary>
		/// Two entries, built and searched the same way as every other package: null test, fill,
		/// then Lookup. A small table costs little to build but still sits in its field for the
		/// rest of the process once filled.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_batch_data_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_batch_data_mappings == null)
				package_com_evsanix_datacapture_barcode_batch_data_mappings = new string[]{
					"com/evsanix/datacapture/barcode/batch/data/TrackedBarcode:Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedBarcodeProxy",
					"com/evsanix/datacapture/barcode/batch/data/TrackedObject:Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android.TrackedObject",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_batch_data_mappings, klass);
		}

		/// <summary>
		/// Six entries, including "BarcodeBatchBasicOverlayStyleKt" and its nested "$WhenMappings"
		/// class. Each is a separate key, so the nested name never falls back to the outer class's
		/// entry. The order "…OverlayStyle" &lt; "…OverlayStyleKt" &lt;
		/// "…OverlayStyleKt$WhenMappings" holds because a shorter prefix sorts first and "$" sorts
		/// after the end of a string.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_batch_ui_overlay_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_batch_ui_overlay_mappings == null)
				package_com_evsanix_datacapture_barcode_batch_ui_overlay_mappings = new string[]{
					"com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchAdvancedOverlay:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchAdvancedOverlayProxy",
					"com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlay:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayProxy",
					"com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlayListener$DefaultImpls:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.IBarcodeBatchBasicOverlayListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlayStyle:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayStyle",
					"com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlayStyleKt:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayStyleKt",
					"com/evsanix/datacapture/barcode/batch/ui/overlay/BarcodeBatchBasicOverlayStyleKt$WhenMappings:Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android.BarcodeBatchBasicOverlayStyleKt/WhenMappings",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_batch_ui_overlay_mappings, klass);
		}

		/// <summary>
		/// Five entries for the top-level capture package. "SymbologySettings" comes last because
		/// "S" follows "B" in ordinal order. The Listener, Session and Settings entries run in that
		/// order because their first differing letters ("L", "Se", "St") ascend.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/capture/BarcodeCapture:Evsanix.DataCapture.Barcode.Capture.Platform.Android.BarcodeCaptureProxy",
					"com/evsanix/datacapture/barcode/capture/BarcodeCaptureListener$DefaultImpls:Evsanix.DataCapture.Barcode.Capture.Platform.Android.IBarcodeCaptureListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/capture/BarcodeCaptureSession:Evsanix.DataCapture.Barcode.Capture.Platform.Android.BarcodeCaptureSessionProxy",
					"com/evsanix/datacapture/barcode/capture/BarcodeCaptureSettings:Evsanix.DataCapture.Barcode.Capture.Platform.Android.BarcodeCaptureSettingsProxy",
					"com/evsanix/datacapture/barcode/capture/SymbologySettings:Evsanix.DataCapture.Barcode.Capture.Platform.Android.SymbologySettingsProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_capture_mappings, klass);
		}

		/// <summary>
		/// Seven entries, registered for count/capture only. ".../count/capture/list/TargetBarcode"
		/// and ".../count/capture/map/BarcodeSpatialGrid" belong to the next two lookups, each with
		/// its own table. "BarcodeClusterEditor" precedes "BarcodeCount" since "l" &lt; "o", and
		/// "Coordinate2d" is last since "C" follows "B".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_count_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_count_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_count_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/count/capture/BarcodeClusterEditor:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeClusterEditor",
					"com/evsanix/datacapture/barcode/count/capture/BarcodeCount:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountProxy",
					"com/evsanix/datacapture/barcode/count/capture/BarcodeCountListener$DefaultImpls:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.IBarcodeCountListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/count/capture/BarcodeCountSession:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSessionProxy",
					"com/evsanix/datacapture/barcode/count/capture/BarcodeCountSettings:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSettingsProxy",
					"com/evsanix/datacapture/barcode/count/capture/BarcodeCountSettings$Companion:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.BarcodeCountSettingsProxy/Companion",
					"com/evsanix/datacapture/barcode/count/capture/Coordinate2d:Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android.Coordinate2dProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_count_capture_mappings, klass);
		}

		/// <summary>
		/// Four entries for count/capture/list. Trace: ".../list/TargetBarcode" is last and yields
		/// "...Count.Capture.List.Platform.Android.TargetBarcodeProxy". A class from the parent
		/// count/capture package is not in this table and would get null if sent here.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_count_capture_list_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_count_capture_list_mappings == null)
				package_com_evsanix_datacapture_barcode_count_capture_list_mappings = new string[]{
					"com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureList:Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListProxy",
					"com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListListener$DefaultImpls:Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.IBarcodeCountCaptureListListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/count/capture/list/BarcodeCountCaptureListSession:Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.BarcodeCountCaptureListSessionProxy",
					"com/evsanix/datacapture/barcode/count/capture/list/TargetBarcode:Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android.TargetBarcodeProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_count_capture_list_mappings, klass);
		}

		/// <summary>
		/// Two entries, the grid and its element. "BarcodeSpatialGrid" precedes
		/// "BarcodeSpatialGridElement" because a string that is a prefix of another sorts first.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_count_capture_map_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_count_capture_map_mappings == null)
				package_com_evsanix_datacapture_barcode_count_capture_map_mappings = new string[]{
					"com/evsanix/datacapture/barcode/count/capture/map/BarcodeSpatialGrid:Evsanix.DataCapture.Barcode.Count.Capture.Map.Platform.Android.BarcodeSpatialGridProxy",
					"com/evsanix/datacapture/barcode/count/capture/map/BarcodeSpatialGridElement:Evsanix.DataCapture.Barcode.Count.Capture.Map.Platform.Android.BarcodeSpatialGridElementProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_count_capture_map_mappings, klass);
		}

		/// <summary>
		/// A one-entry table: only ".../count/feedback/BarcodeCountFeedback" resolves, yielding
		/// "...Count.Feedback.Platform.Android.BarcodeCountFeedbackProxy". Every other name in the
		/// package returns null.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_count_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_count_feedback_mappings == null)
				package_com_evsanix_datacapture_barcode_count_feedback_mappings = new string[]{
					"com/evsanix/datacapture/barcode/count/feedback/BarcodeCountFeedback:Evsanix.DataCapture.Barcode.Count.Feedback.Platform.Android.BarcodeCountFeedbackProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_count_feedback_mappings, klass);
		}

		/// <summary>
		/// Eight entries. The Java path ends in ui/view, but the managed names live in
		/// "...Count.UI", showing again that the table, not the path, decides the namespace. There
		/// are two "$DefaultImpls" keys, one under BarcodeCountViewListener and one under
		/// BarcodeCountViewUiListener, mapping to two separate managed nested types.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_count_ui_view_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_count_ui_view_mappings == null)
				package_com_evsanix_datacapture_barcode_count_ui_view_mappings = new string[]{
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountNotInListActionSettings:Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountNotInListActionSettingsProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountStatus:Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountStatusProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountToolbarSettings:Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountToolbarSettingsProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView:Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountView$WhenMappings:Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountView/WhenMappings",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewListener$DefaultImpls:Evsanix.DataCapture.Barcode.Count.UI.IBarcodeCountViewListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewStyle:Evsanix.DataCapture.Barcode.Count.UI.BarcodeCountViewStyleProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/BarcodeCountViewUiListener$DefaultImpls:Evsanix.DataCapture.Barcode.Count.UI.IBarcodeCountViewUiListenerProxy/DefaultImpls",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_count_ui_view_mappings, klass);
		}

		/// <summary>
		/// Seven entries. The managed namespace is "...Count.UI.Platform.Android", which differs
		/// from the "...Count.UI" used by the parent view package, so the Java package path alone
		/// does not predict the managed namespace. "InternalBarcodeCountStatusProvider" is last
		/// because "I" follows "B".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_count_ui_view_status_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_count_ui_view_status_mappings == null)
				package_com_evsanix_datacapture_barcode_count_ui_view_status_mappings = new string[]{
					"com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusItem:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusItemProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusProviderCallback:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusProviderCallbackProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResult:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusResultProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResultAbort:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusResultAbortProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResultError:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusResultErrorProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/status/BarcodeCountStatusResultSuccess:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.BarcodeCountStatusResultSuccessProxy",
					"com/evsanix/datacapture/barcode/count/ui/view/status/InternalBarcodeCountStatusProvider:Evsanix.DataCapture.Barcode.Count.UI.Platform.Android.InternalBarcodeCountStatusProvider",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_count_ui_view_status_mappings, klass);
		}

		/// <summary>
		/// Seventeen entries, so a binary search needs at most five comparisons (17 lies between 16
		/// and 31). Ordering examples: "Ean13UpcaClassification" comes before its "$Companion", and
		/// "Symbology" before "SymbologyDescription", because a prefix sorts first.
		/// "CapturePreset", "Checksum", "Cluster" and "CodeDuplicate" follow their second and third
		/// letters.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_data_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_data_mappings == null)
				package_com_evsanix_datacapture_barcode_data_mappings = new string[]{
					"com/evsanix/datacapture/barcode/data/ArucoDictionary:Evsanix.DataCapture.Barcode.Data.Platform.Android.ArucoDictionaryProxy",
					"com/evsanix/datacapture/barcode/data/ArucoDictionaryPreset:Evsanix.DataCapture.Barcode.Data.Platform.Android.ArucoDictionaryPreset",
					"com/evsanix/datacapture/barcode/data/ArucoMarker:Evsanix.DataCapture.Barcode.Data.Platform.Android.ArucoMarkerProxy",
					"com/evsanix/datacapture/barcode/data/Barcode:Evsanix.DataCapture.Barcode.Data.Platform.Android.BarcodeProxy",
					"com/evsanix/datacapture/barcode/data/CapturePreset:Evsanix.DataCapture.Barcode.Data.Platform.Android.CapturePreset",
					"com/evsanix/datacapture/barcode/data/Checksum:Evsanix.DataCapture.Barcode.Data.Platform.Android.Checksum",
					"com/evsanix/datacapture/barcode/data/Cluster:Evsanix.DataCapture.Barcode.Data.Platform.Android.Cluster",
					"com/evsanix/datacapture/barcode/data/CodeDuplicate:Evsanix.DataCapture.Barcode.Data.Platform.Android.CodeDuplicate",
					"com/evsanix/datacapture/barcode/data/CompositeFlag:Evsanix.DataCapture.Barcode.Data.Platform.Android.CompositeFlag",
					"com/evsanix/datacapture/barcode/data/CompositeType:Evsanix.DataCapture.Barcode.Data.Platform.Android.CompositeType",
					"com/evsanix/datacapture/barcode/data/CompositeTypeDescription:Evsanix.DataCapture.Barcode.Data.Platform.Android.CompositeTypeDescriptionProxy",
					"com/evsanix/datacapture/barcode/data/Ean13UpcaClassification:Evsanix.DataCapture.Barcode.Data.Platform.Android.Ean13UpcaClassification",
					"com/evsanix/datacapture/barcode/data/Ean13UpcaClassification$Companion:Evsanix.DataCapture.Barcode.Data.Platform.Android.Ean13UpcaClassification/Companion",
					"com/evsanix/datacapture/barcode/data/LocalizedOnlyBarcode:Evsanix.DataCapture.Barcode.Data.Platform.Android.LocalizedOnlyBarcodeProxy",
					"com/evsanix/datacapture/barcode/data/StructuredAppendData:Evsanix.DataCapture.Barcode.Data.Platform.Android.StructuredAppendData",
					"com/evsanix/datacapture/barcode/data/Symbology:Evsanix.DataCapture.Barcode.Data.Platform.Android.Symbology",
					"com/evsanix/datacapture/barcode/data/SymbologyDescription:Evsanix.DataCapture.Barcode.Data.Platform.Android.SymbologyDescriptionProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_data_mappings, klass);
		}

		/// <summary>
		/// A one-entry table: ".../barcode/feedback/BarcodeCaptureFeedback" yields
		/// "...Barcode.Feedback.Platform.Android.BarcodeCaptureFeedbackProxy". This package is
		/// distinct from the ar, count, find, selection and spark feedback packages, each of which
		/// has its own lookup.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_feedback_mappings == null)
				package_com_evsanix_datacapture_barcode_feedback_mappings = new string[]{
					"com/evsanix/datacapture/barcode/feedback/BarcodeCaptureFeedback:Evsanix.DataCapture.Barcode.Feedback.Platform.Android.BarcodeCaptureFeedbackProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_feedback_mappings, klass);
		}

		/// <summary>
		/// Two entries. "BarcodeFilterSettings" precedes "NativeBarcodeFilterSettings" because "B"
		/// &lt; "N"; the second maps to a managed name without a "Proxy" suffix.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_filter_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_filter_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_filter_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/filter/capture/BarcodeFilterSettings:Evsanix.DataCapture.Barcode.Filter.Capture.Platform.Android.BarcodeFilterSettingsProxy",
					"com/evsanix/datacapture/barcode/filter/capture/NativeBarcodeFilterSettings:Evsanix.DataCapture.Barcode.Filter.Capture.Platform.Android.NativeBarcodeFilterSettings",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_filter_capture_mappings, klass);
		}

		/// <summary>
		/// Nine entries with nested names two levels deep. "BarcodeFilterHighlightType",
		/// "$Companion", "$Companion$WhenMappings" and "$WhenMappings" are four separate keys,
		/// ordered that way because a prefix sorts first and "C" &lt; "W". Each key resolves only
		/// to its own managed name, with the outer names separated by "/" in the managed side
		/// exactly as listed.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_filter_ui_overlay_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_filter_ui_overlay_mappings == null)
				package_com_evsanix_datacapture_barcode_filter_ui_overlay_mappings = new string[]{
					"com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettings:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightSettingsProxy",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightSettingsBrush:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightSettingsBrushProxy",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightType:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightTypeProxy",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightType$Companion:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightTypeProxy/Companion",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightType$Companion$WhenMappings:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightTypeProxy/Companion/WhenMappings",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/BarcodeFilterHighlightType$WhenMappings:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.BarcodeFilterHighlightTypeProxy/WhenMappings",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/NativeBarcodeFilterHighlightType:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.NativeBarcodeFilterHighlightType",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/NativeBarcodeFilterOverlaySettings:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.NativeBarcodeFilterOverlaySettings",
					"com/evsanix/datacapture/barcode/filter/ui/overlay/NativeBarcodeFilterOverlaySettingsBrush:Evsanix.DataCapture.Barcode.Filter.UI.Overlay.Platform.Android.NativeBarcodeFilterOverlaySettingsBrush",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_filter_ui_overlay_mappings, klass);
		}

		/// <summary>
		/// Ten entries. "BarcodeFind$InternalTransformer" follows "BarcodeFind" and precedes
		/// "BarcodeFindItem" because "$" &lt; "I". "BarcodeFindItemSearchOptions" precedes
		/// "BarcodeFindKt" ("I" &lt; "K"), and "KeyableByteArray" is last. "BarcodeFindSessionImpl"
		/// maps to a managed name without "Proxy".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_find_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_find_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_find_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFind:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindProxy",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFind$InternalTransformer:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindProxy/InternalTransformer",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindItem:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemProxy",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindItemContent:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemContentProxy",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindItemSearchOptions:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindItemSearchOptionsProxy",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindKt:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindKt",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindListener$DefaultImpls:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.IBarcodeFindListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindSessionImpl:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindSessionImpl",
					"com/evsanix/datacapture/barcode/find/capture/BarcodeFindSettings:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.BarcodeFindSettingsProxy",
					"com/evsanix/datacapture/barcode/find/capture/KeyableByteArray:Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android.KeyableByteArray",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_find_capture_mappings, klass);
		}

		/// <summary>
		/// A one-entry table: only ".../find/feedback/BarcodeFindFeedback" resolves, to
		/// "...Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_find_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_find_feedback_mappings == null)
				package_com_evsanix_datacapture_barcode_find_feedback_mappings = new string[]{
					"com/evsanix/datacapture/barcode/find/feedback/BarcodeFindFeedback:Evsanix.DataCapture.Barcode.Find.Feedback.Platform.Android.BarcodeFindFeedbackProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_find_feedback_mappings, klass);
		}

		/// <summary>
		/// Seven entries. The Companion classes of PreviewResolutionRatioHandler and
		/// ScreenSizeCategoryHandler map to managed "IPreviewResolutionRatioHandler/Companion" and
		/// "IScreenSizeCategoryHandler/Companion". "ScreenSizeCategory" has both a plain entry and
		/// a "$Companion" entry, so each of those two Java names resolves to a different managed
		/// type.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_find_ui_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_find_ui_mappings == null)
				package_com_evsanix_datacapture_barcode_find_ui_mappings = new string[]{
					"com/evsanix/datacapture/barcode/find/ui/BarcodeFindView:Evsanix.DataCapture.Barcode.Find.UI.BarcodeFindView",
					"com/evsanix/datacapture/barcode/find/ui/BarcodeFindView$WhenMappings:Evsanix.DataCapture.Barcode.Find.UI.BarcodeFindView/WhenMappings",
					"com/evsanix/datacapture/barcode/find/ui/BarcodeFindViewSettings:Evsanix.DataCapture.Barcode.Find.UI.BarcodeFindViewSettingsProxy",
					"com/evsanix/datacapture/barcode/find/ui/PreviewResolutionRatioHandler$Companion:Evsanix.DataCapture.Barcode.Find.UI.IPreviewResolutionRatioHandler/Companion",
					"com/evsanix/datacapture/barcode/find/ui/ScreenSizeCategory:Evsanix.DataCapture.Barcode.Find.UI.ScreenSizeCategory",
					"com/evsanix/datacapture/barcode/find/ui/ScreenSizeCategory$Companion:Evsanix.DataCapture.Barcode.Find.UI.ScreenSizeCategory/Companion",
					"com/evsanix/datacapture/barcode/find/ui/ScreenSizeCategoryHandler$Companion:Evsanix.DataCapture.Barcode.Find.UI.IScreenSizeCategoryHandler/Companion",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_find_ui_mappings, klass);
		}

		/// <summary>
		/// Ten entries. Trace: ".../pick/capture/BarcodePickState" is last and yields
		/// "...Pick.Capture.Platform.Android.BarcodePickStateProxy". The S-names run
		/// ScanningListener, ScanningSession, SelectItemActionCallbackKt, Session, Settings, State,
		/// following their first differing letters ("c" &lt; "e", then "l" &lt; "s", then "s" &lt;
		/// "t").
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_pick_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_pick_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_pick_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePick:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickProxy",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickAction:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickActionProxy",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickActionCallback:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickActionCallbackProxy",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickListener$DefaultImpls:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickScanningListener$DefaultImpls:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.IBarcodePickScanningListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickScanningSession:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickScanningSessionProxy",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickSelectItemActionCallbackKt:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickSelectItemActionCallbackKt",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickSession:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickSessionProxy",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickSettings:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickSettingsProxy",
					"com/evsanix/datacapture/barcode/pick/capture/BarcodePickState:Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android.BarcodePickStateProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_pick_capture_mappings, klass);
		}

		/// <summary>
		/// Four entries for pick/data. Trace: ".../pick/data/BarcodePickProduct" matches the second
		/// entry and yields "...Pick.Data.Platform.Android.BarcodePickProductProxy". The two
		/// callback names are separate keys, as "BarcodePickProductProviderCallback" is a prefix of
		/// "…CallbackItem".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_pick_data_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_pick_data_mappings == null)
				package_com_evsanix_datacapture_barcode_pick_data_mappings = new string[]{
					"com/evsanix/datacapture/barcode/pick/data/BarcodePickAsyncMapperProductProvider:Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickAsyncMapperProductProviderProxy",
					"com/evsanix/datacapture/barcode/pick/data/BarcodePickProduct:Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProxy",
					"com/evsanix/datacapture/barcode/pick/data/BarcodePickProductProviderCallback:Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackProxy",
					"com/evsanix/datacapture/barcode/pick/data/BarcodePickProductProviderCallbackItem:Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android.BarcodePickProductProviderCallbackItemProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_pick_data_mappings, klass);
		}

		/// <summary>
		/// Eighteen entries, the largest table in this class. The outer
		/// "BarcodePickViewHighlightStyle" has no entry of its own, only its nested "$CustomView",
		/// "$Dot" and similar classes, so a lookup of the plain name returns null.
		/// "…Response$Builder" and "…Response$Builder$WhenMappings" are separate keys, each mapped
		/// to its own nested managed name.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_pick_ui_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_pick_ui_mappings == null)
				package_com_evsanix_datacapture_barcode_pick_ui_mappings = new string[]{
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconSettings:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickStatusIconSettingsProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickStatusIconStyleProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle$BarcodePickStatusIconStyleWithColors:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickStatusIconStyleProxy/BarcodePickStatusIconStyleWithColorsProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle$BarcodePickStatusIconStyleWithIcon:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickStatusIconStyleProxy/BarcodePickStatusIconStyleWithIconProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickStatusIconStyle$BarcodePickStatusIconStyleWithEvsanixIcon:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickStatusIconStyleProxy/BarcodePickStatusIconStyleWithEvsanixIcon",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickView:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickView",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle$CustomView:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleProxy/CustomView",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle$Dot:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleProxy/Dot",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle$DotWithIcons:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleProxy/DotWithIcons",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle$Rectangular:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleProxy/Rectangular",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyle$RectangularWithIcons:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleProxy/RectangularWithIcons",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleCustomViewResponse:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleCustomViewResponseProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleRequest:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleRequestProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleResponseProxy",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleResponseProxy/Builder",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewHighlightStyleResponse$Builder$WhenMappings:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewHighlightStyleResponseProxy/Builder/WhenMappings",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewListener$DefaultImpls:Evsanix.DataCapture.Barcode.Pick.UI.IBarcodePickViewListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/pick/ui/BarcodePickViewSettings:Evsanix.DataCapture.Barcode.Pick.UI.BarcodePickViewSettingsProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_pick_ui_mappings, klass);
		}

		/// <summary>
		/// Thirteen entries, so a binary search needs at most four comparisons. Trace:
		/// ".../selection/capture/BarcodeSelectionTapSelection" is last and yields
		/// "...Selection.Capture.Platform.Android.BarcodeSelectionTapSelectionProxy".
		/// "BarcodeSelectionLicenseInfo" precedes "BarcodeSelectionListener$DefaultImpls" because
		/// "c" &lt; "s".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_selection_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_selection_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_selection_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelection:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAimerBehavior:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionAimerBehavior",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAimerSelection:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionAimerSelectionProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAimerSelectionKt:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionAimerSelectionKt",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionAutoSelectionStrategy:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionAutoSelectionStrategyProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionFreezeBehavior:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionFreezeBehavior",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionLicenseInfo:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionLicenseInfoProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionListener$DefaultImpls:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.IBarcodeSelectionListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionManualSelectionStrategy:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionManualSelectionStrategyProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSession:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionSessionProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionSettings:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionSettingsProxy",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapBehavior:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionTapBehavior",
					"com/evsanix/datacapture/barcode/selection/capture/BarcodeSelectionTapSelection:Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android.BarcodeSelectionTapSelectionProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_selection_capture_mappings, klass);
		}

		/// <summary>
		/// A one-entry table: only ".../selection/feedback/BarcodeSelectionFeedback" resolves, to
		/// "...Selection.Feedback.Platform.Android.BarcodeSelectionFeedbackProxy".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_selection_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_selection_feedback_mappings == null)
				package_com_evsanix_datacapture_barcode_selection_feedback_mappings = new string[]{
					"com/evsanix/datacapture/barcode/selection/feedback/BarcodeSelectionFeedback:Evsanix.DataCapture.Barcode.Selection.Feedback.Platform.Android.BarcodeSelectionFeedbackProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_selection_feedback_mappings, klass);
		}

		/// <summary>
		/// Two entries, the overlay and its style. The style maps to a managed name without
		/// "Proxy", while the overlay maps to "BarcodeSelectionBasicOverlayProxy".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_selection_ui_overlay_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_selection_ui_overlay_mappings == null)
				package_com_evsanix_datacapture_barcode_selection_ui_overlay_mappings = new string[]{
					"com/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlay:Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Platform.Android.BarcodeSelectionBasicOverlayProxy",
					"com/evsanix/datacapture/barcode/selection/ui/overlay/BarcodeSelectionBasicOverlayStyle:Evsanix.DataCapture.Barcode.Selection.UI.Overlay.Platform.Android.BarcodeSelectionBasicOverlayStyle",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_selection_ui_overlay_mappings, klass);
		}

		/// <summary>
		/// Seven entries. "SparkScanViewDefaults" and "SparkScanViewUiListener$DefaultImpls" are
		/// resolved here rather than in spark/ui because their Java path is spark/capture; which
		/// table holds a class follows its Java package, not its name.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_spark_capture_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_spark_capture_mappings == null)
				package_com_evsanix_datacapture_barcode_spark_capture_mappings = new string[]{
					"com/evsanix/datacapture/barcode/spark/capture/SparkScan:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanProxy",
					"com/evsanix/datacapture/barcode/spark/capture/SparkScanLicenseInfo:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanLicenseInfoProxy",
					"com/evsanix/datacapture/barcode/spark/capture/SparkScanListener$DefaultImpls:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanListenerProxy/DefaultImpls",
					"com/evsanix/datacapture/barcode/spark/capture/SparkScanSession:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanSessionProxy",
					"com/evsanix/datacapture/barcode/spark/capture/SparkScanSettings:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanSettingsProxy",
					"com/evsanix/datacapture/barcode/spark/capture/SparkScanViewDefaults:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.SparkScanViewDefaultsProxy",
					"com/evsanix/datacapture/barcode/spark/capture/SparkScanViewUiListener$DefaultImpls:Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android.ISparkScanViewUiListenerProxy/DefaultImpls",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_spark_capture_mappings, klass);
		}

		/// <summary>
		/// Three entries. The nested "$Error" and "$Success" classes map to managed nested names
		/// "ErrorProxy" and "SuccessProxy" under "SparkScanBarcodeFeedbackProxy". The order Error
		/// before Success follows "E" &lt; "S", and both come after the outer name they extend.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_spark_feedback_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_spark_feedback_mappings == null)
				package_com_evsanix_datacapture_barcode_spark_feedback_mappings = new string[]{
					"com/evsanix/datacapture/barcode/spark/feedback/SparkScanBarcodeFeedback:Evsanix.DataCapture.Barcode.Spark.Feedback.Platform.Android.SparkScanBarcodeFeedbackProxy",
					"com/evsanix/datacapture/barcode/spark/feedback/SparkScanBarcodeFeedback$Error:Evsanix.DataCapture.Barcode.Spark.Feedback.Platform.Android.SparkScanBarcodeFeedbackProxy/ErrorProxy",
					"com/evsanix/datacapture/barcode/spark/feedback/SparkScanBarcodeFeedback$Success:Evsanix.DataCapture.Barcode.Spark.Feedback.Platform.Android.SparkScanBarcodeFeedbackProxy/SuccessProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_spark_feedback_mappings, klass);
		}

		/// <summary>
		/// Thirteen entries. "SparkScanScanningMode" is followed by "$Default" and "$Target", then
		/// "SparkScanScanningModeKt", because "$" &lt; "K". Likewise "SparkScanView" and
		/// "SparkScanView$WhenMappings" precede "SparkScanViewSettings" and "SparkScanViewState".
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_spark_ui_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_spark_ui_mappings == null)
				package_com_evsanix_datacapture_barcode_spark_ui_mappings = new string[]{
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanCoordinatorLayout:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanCoordinatorLayout",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanMiniPreviewSize:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanMiniPreviewSizeProxy",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanPreviewBehavior:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanPreviewBehaviorProxy",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanScanningBehavior:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningBehaviorProxy",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanScanningMode:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeProxy",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanScanningMode$Default:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeProxy/Default",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanScanningMode$Target:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeProxy/Target",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanScanningModeKt:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanScanningModeKt",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanToastSettings:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanToastSettingsProxy",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanView:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanView$WhenMappings:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanView/WhenMappings",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanViewSettings:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanViewSettingsProxy",
					"com/evsanix/datacapture/barcode/spark/ui/SparkScanViewState:Evsanix.DataCapture.Barcode.Spark.UI.SparkScanViewStateProxy",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_spark_ui_mappings, klass);
		}

		/// <summary>
		/// Five entries, the last lookup in both registration arrays (index 33). Trace:
		/// ".../ui/overlay/NativeBarcodeCaptureOverlayStyle" is last and maps to
		/// "...UI.Overlay.Platform.Android.NativeBarcodeCaptureOverlayStyle", whose managed name
		/// keeps the Java simple name unchanged.
		/// </summary>
		static Type lookup_com_evsanix_datacapture_barcode_ui_overlay_package (string klass)
		{
			if (package_com_evsanix_datacapture_barcode_ui_overlay_mappings == null)
				package_com_evsanix_datacapture_barcode_ui_overlay_mappings = new string[]{
					"com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlay:Evsanix.DataCapture.Barcode.UI.Overlay.Platform.Android.BarcodeCaptureOverlayProxy",
					"com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyle:Evsanix.DataCapture.Barcode.UI.Overlay.Platform.Android.BarcodeCaptureOverlayStyle",
					"com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyleKt:Evsanix.DataCapture.Barcode.UI.Overlay.Platform.Android.BarcodeCaptureOverlayStyleKt",
					"com/evsanix/datacapture/barcode/ui/overlay/BarcodeCaptureOverlayStyleKt$WhenMappings:Evsanix.DataCapture.Barcode.UI.Overlay.Platform.Android.BarcodeCaptureOverlayStyleKt/WhenMappings",
					"com/evsanix/datacapture/barcode/ui/overlay/NativeBarcodeCaptureOverlayStyle:Evsanix.DataCapture.Barcode.UI.Overlay.Platform.Android.NativeBarcodeCaptureOverlayStyle",
			};
			return Lookup (package_com_evsanix_datacapture_barcode_ui_overlay_mappings, klass);
		}

	}
}
