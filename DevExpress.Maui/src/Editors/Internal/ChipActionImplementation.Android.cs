/*
 * Forwards Android chip gestures to the matching Chip events. Returning true reports the gesture
 * as handled.
 */
using DevExpress.Android.Editors;

namespace DevExpress.Maui.Editors.Internal {
	internal class ChipActionImplementation : Java.Lang.Object, IChipAction {
		readonly Chip chip;

		public ChipActionImplementation(Chip chip) {
			this.chip = chip;
		}

		public bool OnCloseIconTap() {
			chip.RaiseRemoveIconClicked();
			return true;
		}
		/// <summary>
		/// Returns false and raises nothing, so a single tap is raised only through OnSingleTapUp.
		/// </summary>
		public bool OnSingleTapConfirmed() { return false; }
		public bool OnDoubleTap() {
			chip.RaiseDoubleTap();
			return true;
		}
		public bool OnLongPress() {
			chip.RaiseLongPress();
			return true;
		}
		public bool OnSingleTapUp() {
			chip.RaiseTap();
			return true;
		}
		public void OnLayoutChanged() { }
	}
}
