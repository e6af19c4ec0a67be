/*
 * Exposes one cell's display data and view settings to an appearance handler. DisplayText and
 * IsDisabled read Data, while the color and font properties read and write ViewInfo directly. A
 * handler's changes therefore land in the objects the caller passed in.
 */
namespace DevExpress.Maui.Editors {
	using Microsoft.Maui.Graphics;
#pragma warning disable CS0618
	using System;
	using System.ComponentModel;
	using Microsoft.Maui.Controls;

	[EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable CS0618
	public class CustomCellAppearanceEventArgs<DisplayDataType> where DisplayDataType : DisplayData {
		protected DisplayDataType Data { get; }
		/// <summary>
		/// Private and hidden from handlers, who reach it only through the forwarding properties.
		/// </summary>
		CellViewInfo ViewInfo { get; }
		public string DisplayText {
			get { return Data.DisplayText; }
			set { Data.DisplayText = value; }
		}
		public Color BackgroundColor {
			get { return ViewInfo.BackgroundColor; }
			set { ViewInfo.BackgroundColor = value; }
		}
		public Color TextColor {
			get { return ViewInfo.TextColor; }
			set { ViewInfo.TextColor = value; }
		}
		public string FontFamily {
			get { return ViewInfo.FontFamily; }
			set { ViewInfo.FontFamily = value; }
		}
		public double FontSize {
			get { return ViewInfo.FontSize; }
			set { ViewInfo.FontSize = value; }
		}
		public FontAttributes FontAttributes {
			get { return ViewInfo.FontAttributes; }
			set { ViewInfo.FontAttributes = value; }
		}
		public bool IsDisabled { get { return Data.IsDisabled; } }
		internal CustomCellAppearanceEventArgs(CellViewInfo viewInfo, DisplayDataType data) {
			Data = data;
			ViewInfo = viewInfo;
		}
	}
	/// <summary>
	/// Adds the cell's DayOfWeek, read from DayOfWeekCellData.
	/// </summary>
	public class CustomDayOfWeekCellAppearanceEventArgs : CustomCellAppearanceEventArgs<DayOfWeekCellData> {
		public DayOfWeek DayOfWeek { get { return Data.DayOfWeek; } }
		internal CustomDayOfWeekCellAppearanceEventArgs(CellViewInfo viewInfo, DayOfWeekCellData data) : base(viewInfo, data) { }
	}
#pragma warning restore CS0618
}
