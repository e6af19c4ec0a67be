/*
 * Pairs a data item with the Chip shown for it. ChipGenerationEventArgs adds nothing but a
 * distinct type.
 */
namespace DevExpress.Maui.Editors {
#pragma warning disable CS0618
	using System;

	public class ChipEventArgs : EventArgs {
		public object Item { get; }
		public Chip Chip { get; }
		public ChipEventArgs(object item, Chip chip) {
			Item = item;
			Chip = chip;
		}
	}

	public class ChipGenerationEventArgs : ChipEventArgs {
		public ChipGenerationEventArgs(object item, Chip chip) : base(item, chip) { }
	}
#pragma warning restore CS0618
}
