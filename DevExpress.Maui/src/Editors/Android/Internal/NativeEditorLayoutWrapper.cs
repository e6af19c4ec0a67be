/*
 * Adapts the native editor's content layout to the shared IEditorLayout contract, converting every
 * native size and frame to MAUI units through ToMaui with the editor's Context, which supplies the
 * display density. Each property reads the native layout again on every access, so results follow
 * the native editor's current layout and nothing is cached.
 */
using DevExpress.Android.Editors;
using DevExpress.Maui.Editors.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Android.Internal {
    class NativeEditorLayoutWrapper : IEditorLayout {
        DevExpress.Android.Editors.EditBase EditBase { get; init; }
        public NativeEditorLayoutWrapper(DevExpress.Android.Editors.EditBase editBase) => EditBase = editBase;

        public Size FullBounds => EditBase.ContentLayout.FullBounds.ToMaui(EditBase.Context);
        public Size LabelTextSize => EditBase.ContentLayout.LabelTextSize.ToMaui(EditBase.Context);
        public Rect BoxFrame => EditBase.ContentLayout.BoxFrame.ToMaui(EditBase.Context);
        public Rect ContentFrame => EditBase.ContentLayout.ContentFrame.ToMaui(EditBase.Context);
        public Rect LabelFrame => EditBase.ContentLayout.LabelFrame.ToMaui(EditBase.Context);
        /// <summary>
        /// The only member whose name differs from its native source: it reads PlaceholderFrame.
        /// </summary>
        public Rect LabelAsPlaceholderFrame => EditBase.ContentLayout.PlaceholderFrame.ToMaui(EditBase.Context);
        public Rect InternalEditorFrame => EditBase.ContentLayout.InternalEditorFrame.ToMaui(EditBase.Context);
        public Rect BottomTextAreaFrame => EditBase.ContentLayout.BottomTextAreaFrame.ToMaui(EditBase.Context);
        public Rect CharCounterAreaFrame => EditBase.ContentLayout.CharCounterAreaFrame.ToMaui(EditBase.Context);
        public Rect LeadingIconFrame => EditBase.ContentLayout.LeadingIconFrame.ToMaui(EditBase.Context);
        public Rect TrailingIconFrame => EditBase.ContentLayout.TrailingIconFrame.ToMaui(EditBase.Context);
    }
}
