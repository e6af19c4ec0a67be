/*
 * Supplies the native Android data form with descriptors built from the MAUI data source. Each
 * group becomes an ExpanderInfo and each item a DataFormEditorInfo, and every setting is resolved
 * from the group or item first, then from the form's ActualAppearance. Sizes are converted from
 * device-independent units to pixels with the display metrics of the context. In the other
 * direction, the native form posts values and asks for validation through this class: values are
 * converted to the item's property type and handed to DataFormView, and the results are converted
 * back to native error objects.
 */
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Android.Internal;
using DevExpress.Maui.Editors.Android.Internal;
using DevExpress.Maui.Core.Internal;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.DataForm.Internal {
    class DataFormDataProvider : DXDataFormDataProvider {
        readonly DataFormDataSource dataSource;
        readonly DataFormView xfDataForm;
        readonly Context context;
        public DataFormDataProvider(Context context, DataFormView xfDataForm,
                                    DataFormDataSource dataSource) {
            this.context = context;
            this.xfDataForm = xfDataForm;
            this.dataSource = dataSource;
        }
        /// <summary>
        /// Read on every access, so each descriptor reflects the form's current appearance.
        /// </summary>
        DataFormViewActualAppearance ActualAppearance { get { return xfDataForm.ActualAppearance; } }
        /// <summary>
        /// The native group index is mapped to a group name, and that group's items are listed.
        /// </summary>
        public override IList<DataFormEditorInfo> GetEditors(int groupIndex) {
            ICollection<DataFormItem> items = dataSource.GetGroupItems(dataSource.GetGroup(groupIndex).GroupName);
            return MakeEditorsInfo(items);
        }
        /// <summary>
        /// A null collection yields an empty array; otherwise the descriptors follow the
        /// collection's enumeration order.
        /// </summary>
        DataFormEditorInfo[] MakeEditorsInfo(ICollection<DataFormItem> items) {
            if (items == null) {
                return Array.Empty<DataFormEditorInfo>();
            }
            DataFormEditorInfo[] result = new DataFormEditorInfo[items.Count];
            int index = 0;
            foreach (var item in items) {
                result[index] = GetEditorInfo(item);
                index++;
            }
            return result;
        }
        /// <summary>
        /// A group value wins over the form's appearance when it is set, which means NaN for
        /// doubles, null for colors and nullable flags, and anything other than
        /// DataFormView.DefaultPadding for paddings.
        /// </summary>
        ExpanderInfo GetGroupInfo(DataFormGroup group) {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            var result = new ExpanderInfo(group.GroupName);
            result.HeaderText = group.HeaderText ?? group.GroupName;
            result.Collapsed = group.IsCollapsed;
            result.HeaderFont = GetFont(
                group.HeaderFontFamily, ActualAppearance.GroupHeaderFontFamily,
                group.HeaderFontSize, ActualAppearance.GroupHeaderFontSize,
                group.HeaderFontAttributes, ActualAppearance.GroupHeaderFontAttributes,
                group.FontAutoScalingEnabled);
            double fontSize = !double.IsNaN(group.HeaderFontSize) ? group.HeaderFontSize : ActualAppearance.GroupHeaderFontSize;
            // Only non-negative sizes are converted to pixels; a negative size such as -1 is
            // passed on unchanged as -1.
            result.HeaderFontSize = (float)(fontSize >= 0 ? MetadataConverter.ToNativeDimensionValue(fontSize, metrics) : fontSize);
            result.HeaderBackgroundColor = (int)GetColor(group.HeaderBackgroundColor, ActualAppearance.GroupHeaderBackgroundColor);
            result.ContentBackgroundColor = (int)GetColor(group.ContentBackgroundColor, ActualAppearance.GroupContentBackgroundColor);
            result.HeaderFontColor = (int)GetColor(group.HeaderTextColor, ActualAppearance.GroupHeaderTextColor);
            // A header padding equal to DefaultPadding counts as unset, so the appearance padding
            // is used instead.
            var headerPadding = group.HeaderPadding != DataFormView.DefaultPadding ? group.HeaderPadding : ActualAppearance.GroupHeaderPadding;
            result.SetHeaderPadding(
                (int)MetadataConverter.ToNativeDimensionValue(headerPadding.Left, metrics),
                (int)MetadataConverter.ToNativeDimensionValue(headerPadding.Top, metrics),
                (int)MetadataConverter.ToNativeDimensionValue(headerPadding.Right, metrics),
                (int)MetadataConverter.ToNativeDimensionValue(headerPadding.Bottom, metrics));
            // A null AllowCollapse or IsHeaderVisible on the group defers to the form-level
            // setting.
            result.Collapsable = group.AllowCollapse ?? xfDataForm.AllowCollapseGroups;
            result.HeaderVisible = group.IsHeaderVisible ?? xfDataForm.IsGroupHeaderVisible;
            var contentPadding = group.ContentPadding != DataFormView.DefaultPadding ? group.ContentPadding : ActualAppearance.ContentPadding;
            result.SetContentPadding(
                (int)MetadataConverter.ToNativeDimensionValue(contentPadding.Left, metrics),
                (int)MetadataConverter.ToNativeDimensionValue(contentPadding.Top, metrics),
                (int)MetadataConverter.ToNativeDimensionValue(contentPadding.Right, metrics),
                (int)MetadataConverter.ToNativeDimensionValue(contentPadding.Bottom, metrics));
            result.SeparatorColor = (int)GetColor(group.RowSeparatorColor, ActualAppearance.RowSeparatorColor);
            result.LastRowSeparatorVisible = group.IsLastRowSeparatorVisible ?? ActualAppearance.IsLastRowSeparatorVisible;
            double separatorThickness = !double.IsNaN(group.RowSeparatorThickness) ? group.RowSeparatorThickness : ActualAppearance.RowSeparatorThickness;
            // Only positive thicknesses are converted; zero or a negative value is passed on
            // unchanged and truncated to int.
            if (separatorThickness > 0) separatorThickness = MetadataConverter.ToNativeDimensionValue(separatorThickness, metrics);
            result.SeparatorThickness = (int)(separatorThickness);
            double spacing = !double.IsNaN(group.EditorHorizontalSpacing) ? group.EditorHorizontalSpacing : ActualAppearance.EditorHorizontalSpacing;
            // Spacing follows the same rule as thickness: only a positive value is converted to
            // pixels.
            if (spacing > 0) spacing = MetadataConverter.ToNativeDimensionValue(spacing, metrics);
            result.EditorSpacing = (int)spacing;
            if (group.CustomHeader != null) {
                // The header is wrapped in, or taken from, a DXViewContainer by GetView.
                result.CustomHeader = GetView(group.CustomHeader);
            }
            return result;
        }

        /// <summary>
        /// Each part falls back separately, so an item can override only its size. For example, a
        /// NaN item size with a form size of 14 gives 14, and a negative size is clamped to 0. An
        /// empty family becomes null before FontBuilder creates the font, which is converted to a
        /// Typeface for this form.
        /// </summary>
        Typeface GetFont(string itemFontFamily, string formFontFamily,
            double itemFontSize, double formFontSize,
            FontAttributes? itemFontAttributes, FontAttributes formFontAttributes, bool enableScaling) {
            string font = !string.IsNullOrEmpty(itemFontFamily) ? itemFontFamily : formFontFamily;
            double fontSize = !double.IsNaN(itemFontSize) ? itemFontSize : formFontSize;
            FontAttributes fontAttributes = itemFontAttributes != null ? itemFontAttributes.Value : formFontAttributes;
            if (fontSize < 0) fontSize = 0;
            if (string.IsNullOrEmpty(font))
                font = null;
            return FontBuilder.CreateFont(fontAttributes, font, fontSize, enableScaling).ConvertToTypeface(xfDataForm);
        }

        /// <summary>
        /// A non-null item color wins; otherwise the form color is converted.
        /// </summary>
        global::Android.Graphics.Color GetColor(Microsoft.Maui.Graphics.Color itemColor, Microsoft.Maui.Graphics.Color formColor) {
            return (itemColor != null ? itemColor : formColor).ToAndroidColor();
        }
        /// <summary>
        /// Builds the native descriptor for one item, with the same item-then-appearance fallbacks
        /// as groups. The label text falls back to the field name, and the background color comes
        /// from the item alone.
        /// </summary>
        DataFormEditorInfo GetEditorInfo(DataFormItem item) {
            DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            DataFormEditorInfo result = new DataFormEditorInfo(item.Id);
            result.FieldName = item.FieldName;
            result.Type = MetadataConverter.ToNative(item.EditorType);
            result.Visible = item.IsVisible;
            result.RowIndex = item.RowOrder;
            result.RowItemIndex = item.ItemOrderInRow;
            result.RowSpan = item.RowSpan;
            result.LabelText = item.LabelText ?? item.FieldName;
            result.BackgroundColor = (int)item.BackgroundColor.ToAndroidColor();
            if (item.LabelIcon != null) {
                // A FileImageSource with an empty File gets no icon info. Other sources load
                // asynchronously through the form's dispatcher, and the image is set on the info
                // object after this method may already have returned.
                if (!(item.LabelIcon is FileImageSource) || !string.IsNullOrEmpty(((FileImageSource)item.LabelIcon).File)) {
                    result.LabelIconInfo = new AsyncImageInfo();
                    ImageConverter.SetPlatformImageAsync(xfDataForm.Dispatcher, item.LabelIcon, result.LabelIconInfo.SetImage);
                }
            }
            // HelpText is assigned only when it is non-empty.
            if (!string.IsNullOrEmpty(item.HelpText))
                result.HelpText = item.HelpText;
            result.LabelPosition = MetadataConverter.ToNative(item.LabelPosition ?? ActualAppearance.EditorLabelPosition);
            result.LabelHorizontalAlignment = MetadataConverter.ToNative(item.LabelHorizontalAlignment ?? ActualAppearance.EditorLabelHorizontalAlignment);
            result.LabelVisible = item.IsLabelVisible ?? xfDataForm.IsEditorLabelVisible;
            result.ReserveBottomTextLine = item.ReserveBottomTextLine ?? ActualAppearance.ReserveBottomTextLine;
            // The width is resolved by GetWidth and converted with the min and max bounds through
            // the captured display metrics.
            result.LabelWidth = GetWidth(item.LabelMinWidth, ActualAppearance.EditorLabelMinWidth,
                item.LabelMaxWidth, ActualAppearance.EditorLabelMaxWidth, item.LabelWidth, ActualAppearance.EditorLabelWidth,
                DataFormItem.DefaultLabelWidth, (width, minWidth, maxWidth) => MetadataConverter.ToNative(width, minWidth, maxWidth, displayMetrics));
            result.EditorWidth = GetWidth(item.EditorMinWidth, ActualAppearance.EditorMinWidth,
                item.EditorMaxWidth, ActualAppearance.EditorMaxWidth, item.EditorWidth, ActualAppearance.EditorWidth,
                DataFormItemLength.Default, (width, minWidth, maxWidth) => MetadataConverter.ToNative(width, minWidth, maxWidth, displayMetrics));
            // Padding uses the DefaultPadding-means-unset rule, as for groups.
            var padding = item.Padding != DataFormView.DefaultPadding ? item.Padding : ActualAppearance.EditorPadding;
            result.SetPadding(
                (int)MetadataConverter.ToNativeDimensionValue(padding.Left, displayMetrics),
                (int)MetadataConverter.ToNativeDimensionValue(padding.Top, displayMetrics),
                (int)MetadataConverter.ToNativeDimensionValue(padding.Right, displayMetrics),
                (int)MetadataConverter.ToNativeDimensionValue(padding.Bottom, displayMetrics));
            result.LabelIndent = (int)MetadataConverter.ToNativeDimensionValue(
                !double.IsNaN(item.LabelIndent) ? item.LabelIndent : ActualAppearance.EditorLabelIndent, displayMetrics);
            result.EditorHorizontalAlignment = MetadataConverter.ToNative(item.GetEditorAlignment());
            result.LabelTextTypeface = GetFont(item.LabelFontFamily, ActualAppearance.EditorLabelFontFamily,
                item.LabelFontSize, ActualAppearance.EditorLabelFontSize, item.LabelFontAttributes, ActualAppearance.EditorLabelFontAttributes, item.FontAutoScalingEnabled);
            // The label size is passed as resolved, without ToNativeDimensionValue, unlike the
            // group header size; the bottom text size below is handled the same way.
            result.LabelTextSize = (float)(!double.IsNaN(item.LabelFontSize) ? item.LabelFontSize : ActualAppearance.EditorLabelFontSize);
            result.BottomTextTypeface = GetFont(item.BottomTextFontFamily, ActualAppearance.EditorBottomTextFontFamily,
                item.BottomTextFontSize, ActualAppearance.EditorBottomTextFontSize, item.BottomTextFontAttributes, ActualAppearance.EditorBottomTextFontAttributes, item.FontAutoScalingEnabled);
            result.BottomTextSize = (float)(!double.IsNaN(item.BottomTextFontSize) ? item.BottomTextFontSize : ActualAppearance.EditorBottomTextFontSize);
            result.ErrorFontColor = (int)GetColor(item.ErrorColor, ActualAppearance.EditorErrorColor);
            result.HelperFontColor = (int)GetColor(item.HelpTextColor, ActualAppearance.EditorHelpTextColor);
            result.LabelFontColor = (int)GetColor(item.LabelColor, ActualAppearance.EditorLabelColor);
            return result;
        }

        /// <summary>
        /// Resolves min, max and width independently. NaN bounds and a width equal to defaultWidth
        /// fall back to the form values, then getResult combines them. Example: item min NaN and
        /// form min 50 give 50, and an item width equal to the default gives the form width. Equals
        /// is used so this works for doubles and for DataFormItemLength alike.
        /// </summary>
        TResult GetWidth<TProperty, TResult>(double itemMinWidth, double formMinWidth, double itemMaxWidth, double formMaxWidth, TProperty itemWidth, TProperty formWidth, TProperty defaultWidth, Func<TProperty, double, double, TResult> getResult) {
            double minWidth = !double.IsNaN(itemMinWidth) ? itemMinWidth : formMinWidth;
            double maxWidth = !double.IsNaN(itemMaxWidth) ? itemMaxWidth : formMaxWidth;
            var width = !itemWidth.Equals(defaultWidth) ? itemWidth : formWidth;
            return getResult(width, minWidth, maxWidth);
        }

        /// <summary>
        /// A null list yields an empty array; otherwise there is one ExpanderInfo per group in list
        /// order.
        /// </summary>
        ExpanderInfo[] MakeGroupsInfo(IList<DataFormGroup> groups) {
            if (groups == null) {
                return Array.Empty<ExpanderInfo>();
            }
            ExpanderInfo[] result = new ExpanderInfo[groups.Count];
            for (int i = 0; i < groups.Count; i++) {
                result[i] = GetGroupInfo(groups[i]);
            }
            return result;
        }
        /// <summary>
        /// A view with no handler is wrapped in a new DXViewContainer. Otherwise the parent of its
        /// container or platform view is returned, or null when that parent is not a
        /// DXViewContainer.
        /// </summary>
        global::Android.Views.View GetView(Microsoft.Maui.Controls.View groupCustomHeader) {
            var handler = groupCustomHeader.Handler;
            if (handler == null)
                return new DXViewContainer(context, groupCustomHeader, null, true);
            return ((handler.ContainerView ?? handler.PlatformView) as global::Android.Views.View).Parent as DXViewContainer;
        }

        /// <summary>
        /// Rebuilt from the data source on every read.
        /// </summary>
        public override IList<ExpanderInfo> Groups {
            get {
                IList<DataFormGroup> groups = dataSource.GetGroups();
                return MakeGroupsInfo(groups);
            }
        }
        public override bool IsLastElementInLine(int groupId, int editorId) {
            DataFormItem item = dataSource.GetGroupItem(dataSource.GetGroup(groupId).GroupName, editorId);
            // An item that is not found is treated as the last in its line.
            return (item == null) ? true : dataSource.IsLastItemInLine(item);
        }

        public override DataFormEditorInfo GetEditor(int groupId, int editorId) {
            DataFormItem item = dataSource.GetItem(groupId, editorId);
            return GetEditorInfo(item);
        }
        public override ExpanderInfo GetGroup(int groupId) {
            return GetGroupInfo(dataSource.GetGroup(groupId));
        }

        public override IList<Java.Lang.Object> GetPickerDataSource(int groupId, int editorId) {
            return GetSource(dataSource.GetItem(groupId, editorId));
        }
        /// <summary>
        /// Returns false for a missing item or an empty field name. A combo-box item reports
        /// whatever MakeItemSource returns for the provider's source, and every other item reports
        /// true.
        /// </summary>
        public override bool IsSourceUpdated(int groupId, int editorId) {
            DataFormItem item = dataSource.GetItem(groupId, editorId);
            if (item == null || string.IsNullOrEmpty(item.FieldName))
                return false;
            if (item is DataFormComboBoxItem comboBoxItem) {
                var itemsSource = xfDataForm.PickerSourceProvider?.GetSource(item.FieldName);
                return comboBoxItem.MakeItemSource(itemsSource);
            }
            return true;
        }
        /// <summary>
        /// Converts the native value to the item's actual property type and stores it. Any
        /// exception from the lookup, the conversion or SetValue is discarded, and nothing is
        /// reported back to the native side.
        /// </summary>
        public override void PostValue(Java.Lang.Object newValue, int groupId, int editorId) {
            try {
                DataFormItem item = dataSource.GetItem(groupId, editorId);
                var itemValue = ValueConverter.ConvertFromNative(item.GetActualPropertyType(), newValue);
                item.SetValue(itemValue);
            }
            catch { }
        }
        /// <summary>
        /// Validate, PreValidate and PostValidate each forward to the matching DataFormView method
        /// and convert its result to the native error type.
        /// </summary>
        public override DataFormValueValidationError Validate(Java.Lang.Object value, int groupId, int editorId) {
            DataFormItem item = dataSource.GetItem(groupId, editorId);
            var itemValue = ValueConverter.ConvertFromNative(item.GetActualPropertyType(), value);
            var result = xfDataForm.Validate(itemValue, item);
            return MetadataConverter.ToNative(result);
        }
        public override DataFormValueValidationError PreValidate(Java.Lang.Object value, int groupId, int editorId) {
            DataFormItem item = dataSource.GetItem(groupId, editorId);
            var itemValue = ValueConverter.ConvertFromNative(item.GetActualPropertyType(), value);
            var result = xfDataForm.PreValidate(itemValue, item);
            return MetadataConverter.ToNative(result);
        }
        public override DataFormValueValidationError PostValidate(int groupId, int editorId) {
            DataFormItem item = dataSource.GetItem(groupId, editorId);
            var result = xfDataForm.PostValidate(item);
            return MetadataConverter.ToNative(result);
        }
        public override DataFormValuesValidationErrors ValidateValues(IDictionary<string, Java.Lang.Object> newValues) {
            var result = xfDataForm.ValidateValues(UnwrapValues(newValues));
            return MetadataConverter.ToNative(result);
        }

        /// <summary>
        /// Entries whose value is not a CSObjectWrapper map to null.
        /// </summary>
        Dictionary<string, object> UnwrapValues(IDictionary<string, Java.Lang.Object> wrapped) {
            return wrapped.ToDictionary(it => it.Key, it => (it.Value as CSObjectWrapper)?.Item);
        }

        /// <summary>
        /// Returns null for a missing item or an empty field name. Combo-box items wrap their
        /// ActualItemsSource; other items wrap the PickerSourceProvider result, or return null when
        /// there is none.
        /// </summary>
        IList<Java.Lang.Object> GetSource(DataFormItem item) {
            if (item == null || string.IsNullOrEmpty(item.FieldName)) {
                return null;
            }
            var itemsSource = xfDataForm.PickerSourceProvider?.GetSource(item.FieldName);
            if (item is DataFormComboBoxItem comboBoxItem) {
                return CollectionHelper.WrapElements(comboBoxItem.ActualItemsSource);
            }
            if (itemsSource == null) {
                return null;
            }
            return CollectionHelper.WrapElements(itemsSource);
        }
    }
}
