/*
 * Orders points top to bottom, then left to right on equal Y.
 */
using Microsoft.Maui.Graphics;
namespace DevExpress.Maui.Editors.Internal {
	class PointComparer : IComparer<Point> {
		public int Compare(Point p1, Point p2) {
			var result = p1.Y.CompareTo(p2.Y);
			if(result == 0)
				result = p1.X.CompareTo(p2.X);
			return result;
		}
	}
}
