// Stand-in for the suite's Android data form (DevExpress.Android.Editors.DataFormView and its DataForm.Protocols):
// a plain native view that asks its data provider for the groups and editors, makes each editor through the factory,
// shows its view, and commits, validates, resets and re-reads editors as asked.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using DevExpress.Android.Editors.DataForm.Protocols;

namespace DevExpress.Android.Editors
{
    public class DataFormView : ViewGroup
    {
        DXDataFormDataProvider provider;
        DataFormEditorFactory factory;
        readonly List<List<DXDataFormEditorItem>> editors = new();
        readonly List<ExpanderInfo> groups = new();
        public DataFormView(Context context) : base(context) { }

        public IOnDataFromChangedListener ChangedListener { get; set; }

        public void Initialize(DXDataFormDataProvider dataProvider, DataFormEditorFactory editorFactory)
        {
            provider = dataProvider;
            factory = editorFactory;
            GroupsStructureChanged();
        }

        /// <summary>Makes every group's editors anew (the old ones are released).</summary>
        public void GroupsStructureChanged()
        {
            foreach (var group in editors) Release(group);
            editors.Clear();
            groups.Clear();
            RemoveAllViews();
            if (provider == null) return;
            for (int g = 0; g < provider.Groups.Count; g++)
            {
                groups.Add(provider.GetGroup(g));
                editors.Add(CreateEditors(g));
            }
        }

        public void GroupStructureChanged(int groupId)
        {
            if (provider == null || groupId < 0 || groupId >= editors.Count) { GroupsStructureChanged(); return; }
            Release(editors[groupId]);
            editors[groupId] = CreateEditors(groupId);
        }

        List<DXDataFormEditorItem> CreateEditors(int groupId)
        {
            var result = new List<DXDataFormEditorItem>();
            foreach (var info in provider.GetEditors(groupId))
            {
                var editor = factory.Create(Context, info.Type, groupId, result.Count);
                editor.EditorErrorProvider = new DataFormEditorErrorProvider(editor);
                if (editor is IDataFormPickerItem picker) picker.SetPickerDataProvider(new PickerDataProvider(provider, groupId, result.Count));
                editor.Configure();
                editor.ResetEditorValue();
                if (editor.View != null && info.Visible) AddView(editor.View);
                result.Add(editor);
            }
            return result;
        }

        void Release(List<DXDataFormEditorItem> group)
        {
            foreach (var editor in group)
            {
                if (editor.View?.Parent == this) RemoveView(editor.View);
                editor.Dispose();
            }
        }

        DXDataFormEditorItem Editor(int groupId, int editorId)
            => groupId >= 0 && groupId < editors.Count && editorId >= 0 && editorId < editors[groupId].Count ? editors[groupId][editorId] : null;

        public void Commit() { foreach (var group in editors) foreach (var editor in group) editor.CommitEditorValue(); }
        public void Commit(int groupId, int editorId) => Editor(groupId, editorId)?.CommitEditorValue();
        public bool Validate()
        {
            bool valid = true;
            foreach (var group in editors) foreach (var editor in group) valid &= editor.ValidateEditorValue();
            return valid;
        }
        public bool Validate(int groupId, int editorId) => Editor(groupId, editorId)?.ValidateEditorValue() ?? false;
        public void ResetEditorValue(int groupId, int editorId) => Editor(groupId, editorId)?.ResetEditorValue();
        public Java.Lang.Object GetEditorValue(int groupId, int editorId) => Editor(groupId, editorId)?.EditorWrappedValue;

        /// <summary>The editor's settings and value are read again.</summary>
        public void InvalidateEditor(int groupId, int editorId)
        {
            var editor = Editor(groupId, editorId);
            editor?.Configure();
            editor?.ResetEditorValue();
        }
        /// <summary>The group's header settings are read again.</summary>
        public void InvalidateGroup(int groupId)
        {
            if (provider != null && groupId >= 0 && groupId < groups.Count) groups[groupId] = provider.GetGroup(groupId);
        }
        sealed class PickerDataProvider : Java.Lang.Object, IDataFormPickerItemDataProvider
        {
            readonly DXDataFormDataProvider provider;
            readonly int groupId, editorId;
            public PickerDataProvider(DXDataFormDataProvider provider, int groupId, int editorId) { this.provider = provider; this.groupId = groupId; this.editorId = editorId; }
            public bool SourceUpdated() => provider.IsSourceUpdated(groupId, editorId);
            public IList<Java.Lang.Object> PickerDataSource => provider.GetPickerDataSource(groupId, editorId);
        }
    }
}

namespace DevExpress.Android.Editors.DataForm.Protocols
{
    public enum EditorType { Text, Password, MultilineText, Date, Time, DateTime, Numeric, Percent, Currency, Mask, Switch, Checkbox, Picker, AutoComplete, Custom }
    public enum EditorLabelPosition { Left, Right, Top }
    public enum LayoutAlignment { Start, Center, Fill, End }

    public interface IOnDataFromChangedListener
    {
        void SizeChanged(DataFormView view);
        void GroupCollapseChanged(int groupId, bool isCollapsed);
    }

    public interface IDataFormPickerItemDataProvider
    {
        bool SourceUpdated();
        IList<Java.Lang.Object> PickerDataSource { get; }
    }
    public interface IDataFormPickerItem { void SetPickerDataProvider(IDataFormPickerItemDataProvider pickerProvider); }
    /// <summary>The picker editor's members (its picker types stand beside it in this namespace).</summary>
    public static class DXDataFormPickerEditor { }

    /// <summary>Shows an editor's validation error on its native editor.</summary>
    public class DataFormEditorErrorProvider
    {
        readonly DXDataFormEditorItem owner;
        public DataFormEditorErrorProvider(DXDataFormEditorItem owner) { this.owner = owner; }
        public bool HasError { get; private set; }
        public string ErrorText { get; private set; }
        public void UpdateError(bool hasError, string errorText)
        {
            HasError = hasError;
            ErrorText = errorText;
            if (owner.Edit != null) { owner.Edit.HasError = hasError; owner.Edit.ErrorText = errorText; }
        }
    }

    /// <summary>One editor of the form: its view, its value and how it commits.</summary>
    public abstract class DXDataFormEditorItem : Java.Lang.Object
    {
        protected DXDataFormEditorItem(View view) { View = view; }
        public virtual View View { get; }
        public virtual EditBase Edit => View as EditBase;
        public DataFormEditorErrorProvider EditorErrorProvider { get; set; }
        public abstract Java.Lang.Object EditorWrappedValue { get; }
        public abstract bool CommitEditorValue();
        public abstract bool ValidateEditorValue();
        public abstract void ResetEditorValue();
        public abstract void Configure();
        public override void Dispose() => Dispose(true);
    }

    public abstract class DataFormEditorFactory : Java.Lang.Object
    {
        public abstract DXDataFormEditorItem Create(Context context, EditorType kind, int groupId, int editorId);
    }

    public abstract class DXDataFormDataProvider : Java.Lang.Object
    {
        public abstract IList<ExpanderInfo> Groups { get; }
        public abstract ExpanderInfo GetGroup(int groupId);
        public abstract IList<DataFormEditorInfo> GetEditors(int groupIndex);
        public abstract DataFormEditorInfo GetEditor(int groupId, int editorId);
        public abstract bool IsLastElementInLine(int groupId, int editorId);
        public abstract IList<Java.Lang.Object> GetPickerDataSource(int groupId, int editorId);
        public abstract bool IsSourceUpdated(int groupId, int editorId);
        public abstract void PostValue(Java.Lang.Object newValue, int groupId, int editorId);
        public abstract DataFormValueValidationError Validate(Java.Lang.Object value, int groupId, int editorId);
        public abstract DataFormValueValidationError PreValidate(Java.Lang.Object value, int groupId, int editorId);
        public abstract DataFormValueValidationError PostValidate(int groupId, int editorId);
        public abstract DataFormValuesValidationErrors ValidateValues(IDictionary<string, Java.Lang.Object> newValues);
    }

    public class DataFormValueValidationError : Java.Lang.Object
    {
        public bool HasError { get; set; }
        public string ErrorText { get; set; }
    }
    public class DataFormValuesValidationErrors : Java.Lang.Object
    {
        public bool HasErrors { get; set; }
        public IDictionary<string, string> Errors { get; set; }
    }

    /// <summary>A width: a value (pixels, or a star share) within its bounds.</summary>
    public class DXSize : Java.Lang.Object
    {
        public DXSize(float value, int minValue, int maxValue, bool isStar, bool isAuto) { Value = value; MinValue = minValue; MaxValue = maxValue; IsStar = isStar; IsAuto = isAuto; }
        public float Value { get; }
        public int MinValue { get; }
        public int MaxValue { get; }
        public bool IsStar { get; }
        public bool IsAuto { get; }
    }

    /// <summary>An image that arrives later (a label icon).</summary>
    public class AsyncImageInfo : Java.Lang.Object
    {
        public Drawable Image { get; private set; }
        public void SetImage(Drawable image) => Image = image;
    }

    /// <summary>A group's header and content settings.</summary>
    public class ExpanderInfo : Java.Lang.Object
    {
        public ExpanderInfo(string name) { Name = name; }
        public string Name { get; }
        public string HeaderText { get; set; }
        public bool Collapsed { get; set; }
        public bool Collapsable { get; set; }
        public bool HeaderVisible { get; set; }
        public Typeface HeaderFont { get; set; }
        public float HeaderFontSize { get; set; }
        public int HeaderBackgroundColor { get; set; }
        public int ContentBackgroundColor { get; set; }
        public int HeaderFontColor { get; set; }
        public int SeparatorColor { get; set; }
        public bool LastRowSeparatorVisible { get; set; }
        public int SeparatorThickness { get; set; }
        public int EditorSpacing { get; set; }
        public View CustomHeader { get; set; }
        public Rect HeaderPadding { get; private set; }
        public Rect ContentPadding { get; private set; }
        public void SetHeaderPadding(int left, int top, int right, int bottom) => HeaderPadding = new Rect(left, top, right, bottom);
        public void SetContentPadding(int left, int top, int right, int bottom) => ContentPadding = new Rect(left, top, right, bottom);
    }

    /// <summary>An editor's place, label and look in its group.</summary>
    public class DataFormEditorInfo : Java.Lang.Object
    {
        public DataFormEditorInfo(int id) { Id = id; }
        public int Id { get; }
        public string FieldName { get; set; }
        public EditorType Type { get; set; }
        public bool Visible { get; set; }
        public int RowIndex { get; set; }
        public int RowItemIndex { get; set; }
        public int RowSpan { get; set; }
        public string LabelText { get; set; }
        public int BackgroundColor { get; set; }
        public AsyncImageInfo LabelIconInfo { get; set; }
        public string HelpText { get; set; }
        public EditorLabelPosition LabelPosition { get; set; }
        public LayoutAlignment LabelHorizontalAlignment { get; set; }
        public LayoutAlignment EditorHorizontalAlignment { get; set; }
        public bool LabelVisible { get; set; }
        public bool ReserveBottomTextLine { get; set; }
        public DXSize LabelWidth { get; set; }
        public DXSize EditorWidth { get; set; }
        public int LabelIndent { get; set; }
        public Typeface LabelTextTypeface { get; set; }
        public float LabelTextSize { get; set; }
        public Typeface BottomTextTypeface { get; set; }
        public float BottomTextSize { get; set; }
        public int ErrorFontColor { get; set; }
        public int HelperFontColor { get; set; }
        public int LabelFontColor { get; set; }
        public Rect Padding { get; private set; }
        public void SetPadding(int left, int top, int right, int bottom) => Padding = new Rect(left, top, right, bottom);
    }
}
