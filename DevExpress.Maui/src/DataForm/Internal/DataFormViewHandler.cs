/*
 * Connects the MAUI DataFormView to the native Android data form. CreateNativeView builds the
 * native view along with the data source, the editor factory, the property bridge and the data
 * provider, and it registers a listener delegate. ConnectHandler then passes that provider and
 * factory to Initialize, after which the bridge pushes the full state to the native form. Group
 * collapse events from the native side flow back through the delegate into the matching
 * DataFormGroup's IsCollapsed. DisconnectHandler, or disposing the delegate, drops these objects
 * and detaches the native form from the element.
 */
using System;
using DevExpress.Maui.Core.Android.Internal;
using Android.Runtime;
using DevExpress.Android.Editors.DataForm.Protocols;
using DevExpress.Android.Editors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Handlers.Compatibility;
using DevExpress.Maui.Core;

namespace DevExpress.Maui.DataForm.Internal {
    /// <summary>
    /// Listener called by the native form; it forwards group collapse changes to the handler and
    /// ignores size changes.
    /// </summary>
    class DataFormWrapperDelegate : Java.Lang.Object, IOnDataFromChangedListener {
        readonly DataFormViewHandler dataFormHandler;
        public DataFormWrapperDelegate(DataFormViewHandler dataFormHandler) {
            this.dataFormHandler = dataFormHandler;
        }
        void IOnDataFromChangedListener.SizeChanged(DevExpress.Android.Editors.DataFormView view) {
        }

        void IOnDataFromChangedListener.GroupCollapseChanged(int groupId, bool isCollapsed) {
            dataFormHandler.GroupCollapseChanged(groupId, isCollapsed);
        }
        /// <summary>
        /// Disposing the delegate also clears the handler's state through Dispose.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if(disposing) {
                dataFormHandler.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class DataFormViewHandler : DXViewHandler<DataFormView, DevExpress.Android.Editors.DataFormView> {
        DataFormBridge eventsBridge;
        DataFormDataProvider dataProvider;
        DataFormDataSource dataSource;
        XamarinEditorsCreator creator;
        DataFormWrapperDelegate dataFormWrapperDelegate;

        protected override void DisconnectHandler(DevExpress.Android.Editors.DataFormView nativeView) {
            ClearSelf();
            base.DisconnectHandler(nativeView);
        }
        protected override void ConnectHandler(DevExpress.Android.Editors.DataFormView nativeView) {
            base.ConnectHandler(nativeView);
            // Uses the dataProvider and creator built in CreateNativeView, so that call must come
            // first.
            nativeView.Initialize(this.dataProvider, this.creator);
            eventsBridge.UpdateAll();
        }

        /// <summary>
        /// Each full update also has the bridge push its state again.
        /// </summary>
        protected override void UpdateAll() {
            base.UpdateAll();
            eventsBridge.UpdateAll();
        }

        protected override DevExpress.Android.Editors.DataFormView CreateNativeView() {
            DevExpress.Android.Editors.DataFormView nativeView = new DevExpress.Android.Editors.DataFormView(this.Context);
            // The data source is created first because the bridge, the provider and
            // GroupCollapseChanged all use it.
            this.dataSource = new DataFormDataSource(this.Element);
            this.creator = new XamarinEditorsCreator(this.Element);
            dataFormWrapperDelegate = new DataFormWrapperDelegate(this);
            SetPropertyBridge(nativeView, this.dataSource, this.Element);
            SetDataProvider(nativeView, this.dataSource, this.Element);
            nativeView.ChangedListener = dataFormWrapperDelegate;
            return nativeView;
        }
        internal void GroupCollapseChanged(int groupId, bool isCollapsed) {
            // If GetGroup finds no group for the id it returns null, and the event is ignored.
            dataSource.GetGroup(groupId)?.SetValue(DataFormGroup.IsCollapsedProperty, isCollapsed);
        }

        void SetDataProvider(DevExpress.Android.Editors.DataFormView nativeView, DataFormDataSource dataSource, DataFormView dataFormView) {
            this.dataProvider = new DataFormDataProvider(nativeView.Context, dataFormView, dataSource);
        }

        void SetPropertyBridge(DevExpress.Android.Editors.DataFormView nativeView, DataFormDataSource dataSource, DataFormView xfDataForm) {
            // The native view is held through a weak reference, so the bridge does not keep it
            // alive.
            var nativeObserver = new DataFormNativeBridge(new WeakReference<DevExpress.Android.Editors.DataFormView>(nativeView), dataSource);
            eventsBridge = new DataFormBridge(nativeObserver, dataSource, xfDataForm);
            xfDataForm.SetNativeForm(nativeObserver);
        }

        void ClearSelf() {
            Element.SetNativeForm(null);
            // The listener is detached only while the native view still exists; the fields are
            // cleared either way.
            if (!IsPlatformViewDisposed())
                Control.ChangedListener = null;
            this.creator = null;
            dataFormWrapperDelegate = null;
            this.dataProvider = null;
            this.dataSource = null;
            this.eventsBridge = null;
        }
        internal void Dispose() {
            ClearSelf();
        }
    }
}
