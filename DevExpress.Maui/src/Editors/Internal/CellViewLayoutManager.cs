/*
 * Measures and arranges a form-item cell: an optional leading image and trailing arrow, with up to
 * three stacked rows between them. The rows are a text label sharing its row with inline content,
 * a detail label, and a content view. Measure subtracts padding, image, arrow and indents from the
 * width before measuring the middle views, then adds row heights and vertical indents.
 * ArrangeChildren rebuilds the rows, places the separator, image and arrow, lays each row out
 * right to left, then shifts rows for a center- or end-aligned image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
namespace DevExpress.Maui.Editors.Internal {
    class CellViewLayoutManager : LayoutManager {
        internal CellViewLayoutManager(FormItemLayout layout) : base(layout) { }
        FormItemLayout CellViewLayout { get { return (FormItemLayout)Layout; } }
        IView ImageContent { get { return CellViewLayout.ImageContent; } }
        IView TextLabel { get { return CellViewLayout.TextLabel; } }
        IView DetailLabel { get { return CellViewLayout.DetailLabel; } }
        IView ArrowImage { get { return CellViewLayout.ArrowContent; } }
        IView Content { get { return CellViewLayout.Content; } }
        IView BottomLineView { get { return CellViewLayout.Separator; } }
        IView InlineContent { get { return CellViewLayout.InlineContent; } }
        /// <summary>
        /// An Image with no Source counts as hidden, so it reserves neither width nor height.
        /// </summary>
        bool IsImageVisible { get { return ImageContent?.Visibility == Visibility.Visible && (!(CellViewLayout.ImageContent is Microsoft.Maui.Controls.Image image) || image.Source != null); } }
        /// <summary>
        /// A label with null or empty text is treated as hidden even when its Visibility is
        /// Visible.
        /// </summary>
        bool IsTextVisible { get { return TextLabel?.Visibility == Visibility.Visible && !string.IsNullOrEmpty(CellViewLayout.TextLabel?.Text); } }
        bool IsDetailVisible { get { return DetailLabel?.Visibility == Visibility.Visible && !string.IsNullOrEmpty(CellViewLayout.DetailLabel?.Text); } }        
        bool IsInlineContentVisible { get { return InlineContent?.Visibility == Visibility.Visible; } }
        bool IsArrowVisible { get { return ArrowImage?.Visibility == Visibility.Visible; } }
        bool IsArrowAlignToText { get { return CellViewLayout.ArrowAlignToText; } }
        bool IsImageAlignToText { get { return CellViewLayout.ImageAlignToText; } }
        /// <summary>
        /// Side items are centered on the first row when either the image or the arrow opts in; the
        /// threshold computed from this is shared by both.
        /// </summary>
        bool AlignSideItemsToText { get { return IsImageAlignToText || IsArrowAlignToText; } }
        public override Size Measure(double widthConstraint, double heightConstraint) {
            // The separator height and the vertical padding are taken off the height offered to
            // every other child.
            var separatorSize = BottomLineView?.Measure(widthConstraint, heightConstraint) ?? Size.Zero;
            var heightConstraintMinusSeparator = heightConstraint - separatorSize.Height - CellViewLayout.Padding.VerticalThickness;
            var imageDesiredSize = IsImageVisible ? ImageContent.Measure(widthConstraint, heightConstraintMinusSeparator) : Size.Zero;
            // Example: width 300, horizontal padding 32, a 40-wide image and indent 8 leave
            // 300-32-40-8 = 220; a visible 24-wide arrow and its indent then cut this to 188.
            var widthBeforeImage = widthConstraint - imageDesiredSize.Width - CellViewLayout.Padding.HorizontalThickness;
            if(IsImageVisible)
                widthBeforeImage -= CellViewLayout.HorizontalIndent;
            var arrowDesiredSize = new Size();
            if (ArrowImage?.Visibility == Visibility.Visible) {
                arrowDesiredSize = ArrowImage.Measure(widthBeforeImage, heightConstraintMinusSeparator);
                widthBeforeImage -= arrowDesiredSize.Width;
                widthBeforeImage -= CellViewLayout.HorizontalIndent;
            }
            // Inline content keeps its desired width and the text label gets what remains less one
            // indent, e.g. 188-60-8 = 120 beside 60-wide inline content; detail and content are
            // measured against the full 188.
            var inlineContentDesiredSize = IsInlineContentVisible ? InlineContent?.Measure(widthBeforeImage, heightConstraintMinusSeparator) ?? Size.Zero : Size.Zero;
            var largestPartForTextAndInlineContent = Math.Max(0, widthBeforeImage - inlineContentDesiredSize.Width);
            if (IsInlineContentVisible)
                largestPartForTextAndInlineContent -= CellViewLayout.HorizontalIndent;
            var textDesiredSize = IsTextVisible ? TextLabel.Measure(largestPartForTextAndInlineContent, heightConstraintMinusSeparator) : Size.Zero;
            var detailDesiredSize = IsDetailVisible ? DetailLabel.Measure(widthBeforeImage, heightConstraintMinusSeparator) : Size.Zero;
            var contentDesiredSize = Content?.Measure(widthBeforeImage, heightConstraintMinusSeparator) ?? Size.Zero;
            // Content with zero width or height is dropped, so a visible but empty view adds no
            // height and no indent.
            if (!IsContentVisible(contentDesiredSize))
                contentDesiredSize = Size.Zero;
            var maxWidth = Math.Max(Math.Max(textDesiredSize.Width + inlineContentDesiredSize.Width, detailDesiredSize.Width), contentDesiredSize.Width);            
            // With a text row, its height is the taller of text and inline content, and detail and
            // content stack below it; the arrow height counts only when nothing is below. Without
            // a text row the detail label becomes the top row, and failing that the content alone.
            var textHeight = IsTextVisible ? textDesiredSize.Height : inlineContentDesiredSize.Height;
            var additionalHeight = 0.0;
            var inlineContentHeight = IsInlineContentVisible ? inlineContentDesiredSize.Height : 0;
            if (IsTextVisible || IsInlineContentVisible) {
                textHeight = Math.Max(textHeight, inlineContentHeight);
                additionalHeight += detailDesiredSize.Height + contentDesiredSize.Height;
                if(additionalHeight == 0) {
                    textHeight = Math.Max(textHeight, arrowDesiredSize.Height);
                }
            } else if (IsDetailVisible) {
                textHeight = detailDesiredSize.Height;
                additionalHeight += contentDesiredSize.Height;
            } else
                textHeight = contentDesiredSize.Height;
            // Detail under the text row is spaced by VerticalIndent minus TextDetailOverlap,
            // content under any label row by the full VerticalIndent; e.g. text 20, detail 16,
            // indent 4, overlap 2 give 20+16+2 = 38.
            var verticalIndents = 0.0;
            if (IsTextVisible || IsInlineContentVisible) {
                if (IsDetailVisible)
                    verticalIndents += CellViewLayout.VerticalIndent - CellViewLayout.TextDetailOverlap;
            }
            if (IsTextVisible || IsInlineContentVisible || IsDetailVisible) {
                if (IsContentVisible(contentDesiredSize))
                    verticalIndents += CellViewLayout.VerticalIndent;
            }
            var maxHeight = (textHeight + additionalHeight + verticalIndents);
            if (IsImageVisible) {
                if(ImageContent.VerticalLayoutAlignment == Microsoft.Maui.Primitives.LayoutAlignment.Start && IsImageAlignToText) {
                    // A top-aligned image centered on the text row: if it is taller than
                    // commonHeight it sets the height alone, otherwise the height is half the
                    // text, everything below, and the larger of half the image or half the text;
                    // with the numbers above and a 40-high image, 56 ≥ 40 gives 10+16+2+20 = 48.
                    var commonHeight = textHeight + 2 * (additionalHeight + verticalIndents);
                    if (imageDesiredSize.Height > commonHeight)
                        maxHeight = imageDesiredSize.Height;
                    else
                        maxHeight = textHeight / 2 + additionalHeight + verticalIndents + Math.Max(imageDesiredSize.Height / 2, textHeight / 2);
                } else {
                    maxHeight = Math.Max(maxHeight, imageDesiredSize.Height);
                }
            }
            // One indent separates each pair of horizontal elements, so image, labels, inline
            // content and arrow together add three indents.
            var horizontalElementsCount = GetHorizontalElementCount();
            var desiredWidth = imageDesiredSize.Width + maxWidth + arrowDesiredSize.Width + (horizontalElementsCount - 1) * CellViewLayout.HorizontalIndent;
            var desiredHeight = maxHeight + separatorSize.Height;
            var desiredSize = new Size(desiredWidth + Layout.Padding.HorizontalThickness, desiredHeight + Layout.Padding.VerticalThickness);
            // ResolveConstraints then applies the explicit, minimum and maximum sizes and the
            // incoming constraint.
            desiredSize.Width = ResolveConstraints(widthConstraint, Layout.Width, desiredSize.Width, Layout.MinimumWidth, Layout.MaximumWidth);
            desiredSize.Height = ResolveConstraints(heightConstraint, Layout.Height, desiredSize.Height, Layout.MinimumHeight, Layout.MaximumHeight);
            return desiredSize;
        }
        public override Size ArrangeChildren(Rect bounds) {
            var contentLeft = bounds.X + Layout.Padding.Left;
            var contentTop = bounds.Y + Layout.Padding.Top;
            var contentWidth = bounds.Width - Layout.Padding.HorizontalThickness;
            // contentBounds is the padded area; the separator height is removed from its bottom
            // below.
            var contentBounds = new Rect(contentLeft, contentTop, contentWidth, bounds.Height - Layout.Padding.VerticalThickness);
            // Row slots are fixed: 0 holds text and inline content, 1 the detail label, 2 the
            // content; firstRow is the topmost slot that exists.
            var rows = new RowInfo[3];
            RowInfo firstRow = null;
            // The separator spans the full bounds width along the bottom edge, outside the
            // padding.
            if (BottomLineView != null) {
                double y = bounds.X;
                double x = bounds.Bottom - BottomLineView.DesiredSize.Height;
                var rect = new Rect(y, x, bounds.Width, BottomLineView.DesiredSize.Height);
                BottomLineView.Arrange(rect);
                contentBounds = new Rect(contentBounds.X, contentBounds.Y, contentBounds.Width, contentBounds.Height - rect.Height);
            }
            if (IsTextVisible || IsInlineContentVisible) {
                rows[0] = new RowInfo();
                if (firstRow == null)
                    firstRow = rows[0];
                if (IsTextVisible)
                    rows[0].Add(TextLabel);
                if (IsInlineContentVisible)
                    rows[0].Add(InlineContent);
            }
            if (IsDetailVisible) {
                rows[1] = new RowInfo(DetailLabel);
                if (firstRow == null)
                    firstRow = rows[1];
                // The detail indent applies only with a text row above it, and the content indent
                // only when some label row is above.
                if (rows[0] != null)
                    rows[1].TopVerticalIndent = CellViewLayout.VerticalIndent - CellViewLayout.TextDetailOverlap;
            }
            if (IsContentVisible(Content?.DesiredSize ?? Size.Zero)) {                                
                rows[2] = new RowInfo(Content);
                if (firstRow == null)
                    firstRow = rows[2];
                if (rows[0] != null || rows[1] != null)
                    rows[2].TopVerticalIndent = CellViewLayout.VerticalIndent;
            }
            var firstRowHeight = firstRow?.DesiredHeight ?? 0;
            // The threshold is the vertical center of the first row; it stays 0 when neither side
            // item aligns to text, and 0 turns that alignment off below.
            var verticalAlignmentThreshold = AlignSideItemsToText ? contentBounds.Y + firstRowHeight / 2 : 0.0;
            var verticalBias = 0.0;
            Rect imageBounds = default;
            if (IsImageVisible) {
                double imageLeft = contentBounds.X;
                var imageTop = verticalAlignmentThreshold != 0 && ImageContent.VerticalLayoutAlignment == Microsoft.Maui.Primitives.LayoutAlignment.Start && IsImageAlignToText ? verticalAlignmentThreshold - ImageContent.DesiredSize.Height / 2 : contentBounds.Y;
                // If centering the image would put it above the padding, it is clamped to the top
                // and rows move down by the same bias so centers still match; e.g. a 20-high first
                // row at top 0 gives threshold 10, a 40-high image would start at -10, so bias is
                // 10, the image starts at 0 and rows at 10.
                if (imageTop < bounds.Y + Layout.Padding.Top) {
                    verticalBias = bounds.Y + Layout.Padding.Top - imageTop;
                    imageTop = bounds.Y + Layout.Padding.Top;
                    verticalAlignmentThreshold += verticalBias;
                }
                // The image keeps its desired width but receives the full content height.
                imageBounds = new Rect(imageLeft, imageTop, ImageContent.DesiredSize.Width, contentBounds.Height);
                ImageContent.Arrange(imageBounds);
            } else {
                imageBounds = new Rect(contentBounds.X, contentBounds.Y, 0, 0);
            }
            Rect arrowBounds;
            if (IsArrowVisible) {
                var arrowLeft = contentBounds.Right - ArrowImage.DesiredSize.Width;
                // Arrow centering uses its desired height without its vertical margin.
                var arrowTop = verticalAlignmentThreshold != 0 && ArrowImage.VerticalLayoutAlignment == Microsoft.Maui.Primitives.LayoutAlignment.Start && IsArrowAlignToText ? verticalAlignmentThreshold - (ArrowImage.DesiredSize.Height - ArrowImage.Margin.VerticalThickness) / 2 : contentBounds.Y;
                arrowBounds = new Rect(arrowLeft, arrowTop, ArrowImage.DesiredSize.Width, contentBounds.Height);
                ArrowImage.Arrange(arrowBounds);
            } else {
                arrowBounds = new Rect(contentBounds.Right, contentBounds.Y, 0, 0);
            }
            var rowTop = contentBounds.Y + verticalBias;
            RowInfo lastRow = null;
            for (int i = 0; i < rows.Length; i++) {
                var rowInfo = rows[i];
                if (rowInfo != null) {
                    lastRow = rowInfo;
                    // Each row's width excludes the arrow, the image and the indents beside them.
                    var widthBeforeArrow = contentBounds.Width - arrowBounds.Width;
                    var right = contentBounds.Right - arrowBounds.Width;
                    if (arrowBounds.Width > 0) {
                        right -= CellViewLayout.HorizontalIndent;
                        widthBeforeArrow -= CellViewLayout.HorizontalIndent;
                    }
                    if (imageBounds.Width > 0) {
                        widthBeforeArrow -= imageBounds.Width + CellViewLayout.HorizontalIndent;
                    }
                    var rowContentTop = rowTop + rowInfo.TopVerticalIndent;
                    // Views are placed right to left: later views keep their desired width, and
                    // the first view fills whatever is left after them and their indents. Each
                    // view gets the row's tallest desired height, and rowTop advances to the row's
                    // bottom so the next row starts beneath it.
                    for (int j = rowInfo.Views.Count - 1; j > -1; j--) {
                        var view = rowInfo.Views[j];
                        var leftIndent = j == 0 ? 0 : CellViewLayout.HorizontalIndent;
                        var width = j == 0 ? widthBeforeArrow : view.DesiredSize.Width;
                        var left = right = right - width;
                        var top = rowContentTop;
                        var bottom = rowInfo.DesiredHeight;
                        widthBeforeArrow -= width + leftIndent;
                        var viewArea = new Rect(left, top, width, bottom);
                        rowInfo.ViewsBounds[j] = viewArea;
                        rowTop = Math.Max(rowTop, viewArea.Bottom);
                        right -= leftIndent;
                    }
                    var firstViewBounds = rowInfo.ViewsBounds[0];
                    var lastViewBounds = rowInfo.ViewsBounds[rowInfo.ViewsBounds.Count - 1];
                    // Row bounds run from the leftmost (first) view to the rightmost (last) view.
                    rowInfo.Bounds = new Rect(firstViewBounds.X, firstViewBounds.Y, lastViewBounds.Right - firstViewBounds.X, lastViewBounds.Bottom - firstViewBounds.Y);
                }
            }
            // When a center- or end-aligned image is taller than the stack of rows, every row
            // moves down by half or all of the difference.
            var delta = 0.0;
            if (IsImageVisible && ImageContent.VerticalLayoutAlignment == Microsoft.Maui.Primitives.LayoutAlignment.Center) {
                var size = (lastRow?.Bounds.Bottom ?? 0) - (firstRow?.Bounds.Top ?? 0);
                if (size < imageBounds.Height) {
                    delta = (imageBounds.Height - size) / 2;
                }
            }
            if(IsImageVisible && ImageContent.VerticalLayoutAlignment == Microsoft.Maui.Primitives.LayoutAlignment.End) {
                var size = (lastRow?.Bounds.Bottom ?? 0) - (firstRow?.Bounds.Top ?? 0);
                if (size < imageBounds.Height) {
                    delta = (imageBounds.Height - size);
                }
            }
            for (int i = 0; i < rows.Length; i++) {
                var rowInfo = rows[i];
                if (rowInfo != null) {
                    rowInfo.ShiftY(delta);
                    rowInfo.Arrange();
                }
            }
            // Hidden inline content and content are arranged into an empty rect so they take no
            // space.
            if(!IsInlineContentVisible && InlineContent != null)
                InlineContent.Arrange(Rect.Zero);
            if(!IsContentVisible(Content?.DesiredSize ?? Size.Zero) && Content != null)
                Content?.Arrange(Rect.Zero);            
            return bounds.Size;
        }
        /// <summary>
        /// Content counts only when it is Visible and has a nonzero desired width and height.
        /// </summary>
        bool IsContentVisible(Size contentSize) {
            return Content?.Visibility == Visibility.Visible && contentSize.Height > 0 && contentSize.Width > 0;
        }
        int GetHorizontalElementCount() {
            int count = 0;
            if (IsImageVisible) count++;
            if (IsTextVisible || IsDetailVisible || Content?.Visibility== Visibility.Visible) count++;
            if (InlineContent?.Visibility == Visibility.Visible) count++;
            if (ArrowImage?.Visibility == Visibility.Visible) count++;
            return count;
        }
        /// <summary>
        /// Keeps parallel lists of views and their computed rects; Add keeps ViewsBounds[i] paired
        /// with Views[i].
        /// </summary>
        class RowInfo {
            public List<Rect> ViewsBounds { get; } = new List<Rect>();
            List<IView> InnerViews { get; } = new List<IView>();
            public RowInfo() { }
            public RowInfo(IView view) {
                Add(view);
            }
            public IReadOnlyList<IView> Views { get { return InnerViews; } }
            double height = -1;
            /// <summary>
            /// The height is cached on first read, with -1 meaning not yet computed, so views added
            /// later do not change it; each row built above already has at least one view when it
            /// is read, so Max has input.
            /// </summary>
            public double DesiredHeight {
                get {
                    if (height == -1) {
                        height = 0;
                        height = Views.Max(v => v.DesiredSize.Height);
                    }
                    return height;
                }
            }
            public double TopVerticalIndent { get; set; }
            public Rect Bounds { get; set; }
            public void Add(IView view) {
                InnerViews.Add(view);
                ViewsBounds.Add(new Rect());
            }
            public void Arrange() {
                for (int i = 0; i < ViewsBounds.Count; i++) {
                    Views[i].Arrange(ViewsBounds[i]);
                }
            }
            /// <summary>
            /// ShiftY only moves the stored rects; Arrange then applies them to the views.
            /// </summary>
            public void ShiftY(double delta) {
                if (delta == 0)
                    return;
                for (int i = 0; i < ViewsBounds.Count; i++) {
                    ViewsBounds[i] = ViewsBounds[i].Offset(0, delta);
                }
            }
        }
    }
}
