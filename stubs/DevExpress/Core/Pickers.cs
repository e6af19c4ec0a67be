// Stand-in for the suite's picker containers and templated views (DevExpress.Maui.Core: PickerShowMode, VisibilityState, DXStyleTargetType, PickerContainerTracker,
// TemplatedViewProviderBase, DXViewContainer, ActualAppearanceBase): an editor's picker opens as a modal page over the app;
// a template's view is made for a binding context and kept with its native host; a hosted suite view gets its own handler
// and Android view.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Core
{
    public enum PickerShowMode { Page, Popup, BottomSheet }
    public enum PickerPageButtonPosition { Top, Bottom }
    public enum VisibilityState { Visible, Hidden, Never }

    /// <summary>The view type that a style property takes a style for.</summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public sealed class DXStyleTargetTypeAttribute : System.Attribute
    {
        public DXStyleTargetTypeAttribute(System.Type targetType) { TargetType = targetType; }
        public System.Type TargetType { get; }
    }
}

namespace DevExpress.Maui.Core.Internal
{
    public interface IPickerContainerActualAppearance { }
    public interface IAppearanceOwner { }
    /// <summary>The look an owner is shown with (the derived appearance says what it reads).</summary>
    public abstract class ActualAppearanceBase
    {
        protected ActualAppearanceBase(IAppearanceOwner owner) { }
    }
    public interface IPickerContentViewModel { }

    public class PickerContainerTracker
    {
        public interface IPickerContainerTrackerOwner
        {
            string PickerTitle { get; }
            PickerShowMode DisplayContainer { get; }
            DevExpress.Maui.Controls.BottomSheetState PickerBottomSheetState { get; set; }
            double PickerBottomSheetHalfExpandedRatio { get; set; }
            INavigation Navigation { get; }
            string ClearButtonText { get; }
            PickerPageButtonPosition PickerPageButtonPosition { get; }
            ImageSource ClearButtonIcon { get; }
            View GetPickerTitleView(out bool isSet);
            IPickerContainerActualAppearance ActualAppearance { get; }
            IList<ButtonInfo> GetButtonInfos();
            void OnContainerClose();
            View CreateContentLayout();
            View CreateSearchPanel();
            bool OnContainerShowing(PickerShowMode displayContainer, object container);
            IPickerContentViewModel CreatePickerViewModel();
        }

        public class ButtonInfo { }

        readonly IPickerContainerTrackerOwner owner;
        ContentPage page;
        public PickerContainerTracker(IPickerContainerTrackerOwner owner, VisualElement element) { this.owner = owner; }
        public bool IsOpened => page != null;

        /// <summary>Opens the picker (search panel over the content) as a modal page, unless the owner cancels it.</summary>
        public void Show()
        {
            if (IsOpened) return;
            var container = new ContentPage { Title = owner.PickerTitle };
            if (!owner.OnContainerShowing(owner.DisplayContainer, container)) return;
            var layout = new VerticalStackLayout();
            if (owner.CreateSearchPanel() is View search) layout.Add(search);
            if (owner.CreateContentLayout() is View content) layout.Add(content);
            container.Content = layout;
            page = container;
            _ = owner.Navigation.PushModalAsync(container);
        }

        public void Close()
        {
            if (!IsOpened) return;
            var closing = page;
            page = null;
            if (owner.Navigation.ModalStack.LastOrDefault() == closing) _ = owner.Navigation.PopModalAsync();
            owner.OnContainerClose();
        }

        public void Update() { }
    }

    /// <summary>Makes a template's view for a binding context, hosted in a native view.</summary>
    public abstract class TemplatedViewProviderBase<TNative> : Java.Lang.Object where TNative : class
    {
        readonly Element parent;
        readonly DataTemplate template;
        readonly Dictionary<TNative, VisualElement> views = new();
        protected TemplatedViewProviderBase(Element parent, DataTemplate template, bool isContent) { this.parent = parent; this.template = template; }
        protected abstract TNative GetNativeView(VisualElement view);
        public TNative RequestView(object bindingContext)
        {
            var actual = template is DataTemplateSelector selector ? selector.SelectTemplate(bindingContext, parent) : template;
            var content = actual.CreateContent();
            if ((content as VisualElement ?? (content as ViewCell)?.View) is not VisualElement view) return null;
            view.BindingContext = bindingContext;
            var native = GetNativeView(view);
            views[native] = view;
            return native;
        }
        public void EnableView(TNative native) { if (native != null && views.TryGetValue(native, out var view)) view.IsEnabled = (parent as VisualElement)?.IsEnabled ?? true; }
        public VisualElement GetXamarinViewByNative(TNative native) => native != null && views.TryGetValue(native, out var view) ? view : null;
    }

    /// <summary>A native view that hosts a MAUI view (made from Template, when one made it); a suite view gets its handler
    /// in the MAUI context of its nearest parent that has one, else the running app's, or once it is parented where there is one.</summary>
    public class DXViewContainer : global::Android.Views.ViewGroup
    {
        public DXViewContainer(global::Android.Content.Context context, VisualElement element, DataTemplate template, bool ownsElement) : base(context)
        {
            Element = element;
            Template = template;
            if (element == null || element.Handler != null || !DevExpressHandlers.Handlers.ContainsKey(element.GetType())) return;
            if (!MakeHandler()) element.ParentChanged += (_, _) => MakeHandler();
        }
        bool MakeHandler()
        {
            if (Element.Handler != null) return true;
            var parent = Element.Parent;
            while (parent != null && parent.Handler?.MauiContext == null) parent = parent.Parent;
            if ((parent?.Handler?.MauiContext ?? Application.Current?.Handler?.MauiContext) is not Microsoft.Maui.IMauiContext mauiContext) return false;
            Microsoft.Maui.Platform.ElementExtensions.ToHandler(Element, mauiContext);
            return true;
        }
        public VisualElement Element { get; }
        public DataTemplate Template { get; }
        /// <summary>The hosted view's own native view (its handler's), else this container.</summary>
        public global::Android.Views.View PlatformView => Element?.Handler?.PlatformView as global::Android.Views.View ?? this;
    }
}
