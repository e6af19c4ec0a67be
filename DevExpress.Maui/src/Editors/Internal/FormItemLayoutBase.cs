/*
 * Keeps child views in sync with view-typed bindable properties. A derived layout registers each
 * property. When one changes, the child stored under that property name is removed and the new
 * value, if not null, is added as a child. GetView looks children up by the same name.
 */
using System.Collections.Generic;
using Microsoft.Maui.Controls;
namespace DevExpress.Maui.Editors.Internal {
    internal abstract class FormItemLayoutBase : Layout {
        protected void RegisterViewProperty(BindableProperty viewProperty){
            // Dictionary.Add throws if a property with the same name is registered twice.
            RegisteredViews.Add(viewProperty.PropertyName, viewProperty);
        }
        protected override void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null) {
            base.OnPropertyChanged(propertyName);
            BindableProperty viewProperty;
            if(RegisteredViews.TryGetValue(propertyName, out viewProperty)) {
                UpdateView(propertyName, (View)GetValue(viewProperty));
            }
        }
        protected void UpdateView(string name, View view) {
            if(Views.TryGetValue(name, out var view1)) {
                Children.Remove(view1);
                Views.Remove(name);
            }
            if(view != null) {
                Add(view);
                Views.Add(name, view);
            }
        }
        /// <summary>
        /// Removes the children but keeps the name map, so a later UpdateView still finds and
        /// removes the stored view by name.
        /// </summary>
        internal void DeconstructView() {
            foreach (var item in Views.Values) {
                Children.Remove(item);
            }
        }
        protected View GetView(string name) {
            if(Views.TryGetValue(name, out var view))
                return view;
            return null;
        }
        Dictionary<string, View> Views { get; } = new Dictionary<string, View>();
        Dictionary<string, BindableProperty> RegisteredViews { get; } = new Dictionary<string, BindableProperty>();
    }
}
