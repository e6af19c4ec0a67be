/*
 * Shows a drop-down item's display text in a label and recomputes it whenever the assigned item
 * formatter raises MemberNameChanged.
 */
using System;
using DevExpress.Data.Utils;

namespace DevExpress.Maui.Editors.Internal {
	public partial class DropDownItemView : DropDownItemViewBase {
		public DropDownItemView() {
			InitializeComponent();
		}

		void OnItemFormatterMemberNameChanged() {
			// The text is rebuilt from the current BindingContext, so it follows the formatter's
			// new member name.
			label.Text = DisplayNameConverter.Convert(BindingContext, this);
		}
		protected override void OnItemFormatterChanged(object? newValue) {
			// A null or non-ItemFormatter value subscribes nothing; the detach delegate removes
			// the handler from the formatter.
			if(newValue is ItemFormatter formatter)
				formatter.MemberNameChanged += new WeakEventHandler<DropDownItemView, EventArgs, EventHandler>(this,
					(view, sender, e) => view.OnItemFormatterMemberNameChanged(),
					(handler, source) => ((ItemFormatter)source).MemberNameChanged -= handler.Handler,
					handler => handler.OnEvent).Handler;
		}
	}
}
