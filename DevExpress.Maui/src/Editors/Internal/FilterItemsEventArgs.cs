/*
 * Holds one item, the filter text it is tested against and whether it matches.
 */
namespace DevExpress.Maui.Editors.Internal {
	class FilterItemsEventArgs {
		public object Item { get; internal set; }
		public string Constraint { get; internal set; }
		public bool IsItemMatch { get; set; }
	}
}
