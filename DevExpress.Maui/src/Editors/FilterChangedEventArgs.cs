/*
 * Holds the filter criteria being reported. The internal Set and Clear let the same instance be
 * refilled or reset to null.
 */
namespace DevExpress.Maui.Editors {
	using System;
	using DevExpress.Data.Filtering;

	public class FilterChangedEventArgs : EventArgs {
		public CriteriaOperator FilterExpression { get; private set; }

		internal void Set(CriteriaOperator filterExpression) {
			FilterExpression = filterExpression;
		}
		internal void Clear() {
			FilterExpression = null;
		}
	}
}
