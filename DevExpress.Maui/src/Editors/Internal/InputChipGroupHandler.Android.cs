/*
 * Extends the chip group handler with an editor slot placed after the chips. The view provider
 * reports one more item than the base count, and any index from that last slot onward maps to the
 * platform view of the group's inner editor, which is created when the provider initializes. The
 * handler writes the editor's minimum width and height onto that trailing view.
 */
using Android.Content;
using Android.Runtime;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Editors.Handlers.Internal.Chip;
using Microsoft.Maui.Platform;
namespace DevExpress.Maui.Editors.Internal {
    public class InputChipGroupHandler : ChipGroupHandler<InputChipGroup> {
        internal override CGViewProvider<InputChipGroup> CreateViewProvider(Context context) {
            return new InCGViewProvider(this, context);
        }
        protected override InputChipGroupActualAppearance ActualAppearance { get => (InputChipGroupActualAppearance)base.ActualAppearance; }
        public override void UpdateValue(string propertyName) {
            switch (propertyName) {
                case nameof(InputChipGroup.EditorMinimumWidth):
                    // Index Chips.Count addresses the editor slot, which comes right after the
                    // last chip. Its layout params are reset to match-parent before the minimum
                    // width, converted to pixels, is applied.
                    var viewHW = viewProvider.GetViewByIndex(Element.Chips.Count);
                    viewHW.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    viewHW.SetMinimumWidth((int)Context.ToPixels(ActualAppearance.EditorMinimumWidth));
                    break;
                case nameof(InputChipGroup.EditorMinimumHeight):
                    var viewVH = viewProvider.GetViewByIndex(Element.Chips.Count);
                    viewVH.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    viewVH.SetMinimumHeight((int)Context.ToPixels(ActualAppearance.EditorMinimumHeight));
                    break;
                default:
                    base.UpdateValue(propertyName);
                    break;
            }
        }
    }
    class InCGViewProvider : CGViewProvider<InputChipGroup> {
        Microsoft.Maui.IPlatformViewHandler editorHandler;
        public InCGViewProvider(InputChipGroupHandler handler, Context context) : base(handler, context) { }
        internal override void InitView(InputChipGroup inputChipGroup) {
            base.InitView(inputChipGroup);
            AssignEditorHandler();
        }
        /// <summary>
        /// One extra slot for the inner editor on top of the chip items.
        /// </summary>
        public override int ItemCount { get => base.ItemCount + 1; }
        public override View GetViewByIndex(int index) {
            // Every index at or beyond the last slot returns the editor view, so editorHandler
            // must already be set by InitView.
            if (index >= ItemCount - 1)
                return editorHandler.PlatformView;
            return base.GetViewByIndex(index);
        }
        public override void UpdateView(View view, int index) {
            if (index < ItemCount - 1)
                base.UpdateView(view, index);
            else
                view.Visibility = ConvertToVisibility(chipGroup.InnerEditor.IsVisible);
        }
        public override ChipItemsProviderViewType GetViewTypeByIndex(int index) {
            if (index >= ItemCount - 1)
                return ChipItemsProviderViewType.InputView;
            return base.GetViewTypeByIndex(index);
        }
        protected override void Dispose(bool disposing) {
            // The editor's handler is disconnected only on explicit disposal, before the base
            // provider disposes.
            if (disposing)
                editorHandler.DisconnectHandler();
            base.Dispose(disposing);
        }
        void AssignEditorHandler() {
            // Creates the MAUI handler for the inner editor, whose PlatformView then fills the
            // editor slot.
            editorHandler = chipGroup.InnerEditor.ToHandler();
        }
    }
}
