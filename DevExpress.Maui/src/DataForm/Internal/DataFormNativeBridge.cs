/*
 * Implements INativeDataForm on top of the native Android DataFormView. Property names and group
 * names are turned into the (group, item) indexes the native view uses, and every call is
 * forwarded to that view. The view is held weakly, so once it is collected each forwarded call
 * does nothing or returns false or null. CommitMode and ValidationMode are only stored here.
 */
using System.Collections.Generic;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core.Android.Internal;

using System;
using System.Linq;

namespace DevExpress.Maui.DataForm.Internal
{
    class DataFormNativeBridge : INativeDataForm
    {
        /// <summary>
        /// The bridge does not keep the native view alive; DataFormView returns null after
        /// collection.
        /// </summary>
        private readonly System.WeakReference<DevExpress.Android.Editors.DataFormView> dataFormViewWeak;
        readonly DataFormDataSource dataSource;

        DevExpress.Android.Editors.DataFormView DataFormView
        {
            get
            {
                dataFormViewWeak.TryGetTarget(out var view);
                return view;
            }
        }

        public DataFormNativeBridge(System.WeakReference<DevExpress.Android.Editors.DataFormView> dataFormView, DataFormDataSource dataSource)
        {
            dataFormViewWeak = dataFormView;
            this.dataSource = dataSource;
        }

        CommitMode INativeDataForm.CommitMode { get; set; }
        CommitMode INativeDataForm.ValidationMode { get; set; }

        /// <summary>
        /// Collects every item whose FieldName matches, across all groups, as (group index,
        /// position within the group). If a group has null items, the search stops and returns the
        /// matches found so far.
        /// </summary>
        List<(int group, int item)> GetPathForProperty(string propertyName)
        {
            var paths = new List<(int group, int item)>();

            foreach (var group in dataSource.GetGroups())
            {
                var items = dataSource.GetGroupItems(group.GroupName);
                if (items == null)
                    return paths;

                int groupIndex = dataSource.GetGroupIndex(group.GroupName);

                for (int i = 0; i < items.Count; i++)
                {
                    if (items[i].FieldName == propertyName)
                    {
                        paths.Add((groupIndex, i));
                    }
                }
            }

            return paths;
        }

        void INativeDataForm.ResetValue(string propertyName)
        {
            var paths = GetPathForProperty(propertyName);
            foreach (var (group, item) in paths)
            {
                DataFormView?.ResetEditorValue(group, item);
            }
        }

        /// <summary>
        /// With &amp;&amp;, the first failing editor stops validation of the later ones. No
        /// matching editor gives true, and a collected view gives false.
        /// </summary>
        bool INativeDataForm.Validate(string propertyName)
        {
            var paths = GetPathForProperty(propertyName);
            var isSuccess = true;

            foreach (var (group, item) in paths)
            {
                isSuccess = isSuccess && (DataFormView?.Validate(group, item) ?? false);
            }

            return isSuccess;
        }

        bool INativeDataForm.Validate()
        {
            return DataFormView?.Validate() ?? false;
        }

        void INativeDataForm.Commit(string propertyName)
        {
            var paths = GetPathForProperty(propertyName);
            foreach (var (group, item) in paths)
            {
                DataFormView?.Commit(group, item);
            }
        }

        void INativeDataForm.Commit()
        {
            DataFormView?.Commit();
        }

        void INativeDataForm.UpdateBackground(Microsoft.Maui.Graphics.Color color)
        {
            DataFormView?.SetBackgroundColor(color.ToAndroidColor());
        }

        void INativeDataForm.UpdateGroup(string groupName)
        {
            var groupId = dataSource.GetGroupIndex(groupName);
            DataFormView?.InvalidateGroup(groupId);
        }

        void INativeDataForm.UpdateAllGroups()
        {
            // If GetGroups returns null, the lifted comparison is false and the loop does not run.
            for (int i = 0; i < dataSource.GetGroups()?.Count; i++)
            {
                DataFormView?.InvalidateGroup(i);
            }
        }

        void INativeDataForm.UpdateAllEditors()
        {
            // Each editor in every group is invalidated by its index within that group.
            foreach (var group in dataSource.GetGroups())
            {
                int groupId = dataSource.GetGroupIndex(group.GroupName);
                int groupSize = dataSource.GetGroupSize(group.GroupName);

                for (int i = 0; i < groupSize; i++)
                {
                    DataFormView?.InvalidateEditor(groupId, i);
                }
            }
        }

        void INativeDataForm.ViewsStructureChanged()
        {
            DataFormView?.GroupsStructureChanged();
        }

        void INativeDataForm.ViewsStructureChanged(string groupName)
        {
            var groupId = dataSource.GetGroupIndex(groupName);
            DataFormView?.GroupStructureChanged(groupId);
        }

        void INativeDataForm.UpdateEditor(string propertyName)
        {
            var paths = GetPathForProperty(propertyName);

            foreach (var path in paths)
            {
                DataFormView?.InvalidateEditor(path.group, path.item);
            }
        }

        /// <summary>
        /// Uses only the first matching editor. The cast to a nullable tuple makes FirstOrDefault
        /// return null when nothing matches, rather than (0, 0). A failed conversion falls through
        /// to returning null.
        /// </summary>
        object INativeDataForm.GetValue(string propertyName)
        {
            if (GetPathForProperty(propertyName).Cast<(int group, int item)?>().FirstOrDefault() is { } value)
            {
                var android = DataFormView?.GetEditorValue(value.group, value.item);
                var item = dataSource?.GetItem(value.group, value.item);

                try
                {
                    return ValueConverter.ConvertFromNative(item.GetActualPropertyType(), android);
                }
                catch { }
            }

            return default;
        }
    }
}
