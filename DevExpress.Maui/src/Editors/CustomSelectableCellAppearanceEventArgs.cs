/*
 * Extends the cell appearance arguments with date, selection and trailing state plus an ellipse
 * background color. It also defines the arguments used to decide whether a date is disabled.
 */
namespace DevExpress.Maui.Editors {
	using System;
	using Microsoft.Maui.Graphics;

#pragma warning disable CS0618
	public class CustomSelectableCellAppearanceEventArgs : CustomCellAppearanceEventArgs<CalendarCellData> {
		public DateTime Date { get { return Data.Date; } }
		public Color EllipseBackgroundColor {
			get { return ViewInfo.EllipseBackgroundColor; }
			set { ViewInfo.EllipseBackgroundColor = value; }
		}
		public bool IsSelected { get { return Data.IsSelected; } }
		public bool IsTrailing { get { return Data.IsTrailing; } }
		/// <summary>
		/// Separate from the private base property but holding the same object. It is typed as
		/// SelectableCellViewInfo so that the ellipse color can be reached.
		/// </summary>
		SelectableCellViewInfo ViewInfo { get; }
		internal CustomSelectableCellAppearanceEventArgs(SelectableCellViewInfo viewInfo, CalendarCellData data) : base(viewInfo, data) {
			ViewInfo = viewInfo;
		}
	}

	public class DisableDateEventArgs {
		public DateTime Date { get; }
		/// <summary>
		/// Starts false, and handlers set it.
		/// </summary>
		public bool IsDisabled { get; set; }
		internal DisableDateEventArgs(DateTime date) {
			Date = date;
		}
	}
#pragma warning restore CS0618
}
