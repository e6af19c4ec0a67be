/*
 * Bridges a ComboBoxEdit to a PickerContainerTracker, which shows the drop-down list in a picker
 * container. The edit is held through a weak reference, so Owner can become null; Show and
 * OnContainerClose check for this, but most interface members dereference Owner directly and need
 * the edit to be alive. Show opens the tracker and sets IsDropDownOpen to true, and the tracker's
 * OnContainerClose callback sets it back to false. Each time content is built, the edit's list and
 * filter editor are detached from their previous parent and handed to the container.
 */
using System;
using System.Collections.Generic;
using DevExpress.Maui.Controls;
using DevExpress.Maui.CollectionView;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using View = Microsoft.Maui.Controls.View;

namespace DevExpress.Maui.Editors.Internal;

/// <summary>
/// Derives from Java.Lang.Object because it also implements an Android Java listener interface.
/// </summary>
class ComboBoxContentContainerController : Java.Lang.Object, PickerContainerTracker.IPickerContainerTrackerOwner, DevExpress.Android.Editors.IContentContainerControllerListener {
    WeakReference ownerRef;

    public ComboBoxContentContainerController(ComboBoxEdit edit) {
        ownerRef = new WeakReference(edit);
        PickerTracker = new PickerContainerTracker(this, edit);
    }
    public PickerContainerTracker PickerTracker { get; set; }
    public bool IsOpened => PickerTracker?.IsOpened ?? false;
    ComboBoxEdit Owner => ownerRef?.Target as ComboBoxEdit;




    string PickerContainerTracker.IPickerContainerTrackerOwner.PickerTitle => Owner.LabelText;

    PickerShowMode PickerContainerTracker.IPickerContainerTrackerOwner.DisplayContainer
        => Owner.PickerShowMode.ToPickerShowMode().GetValueOrDefault();
    /// <summary>
    /// The picker always uses a half-expanded state at a 0.5 ratio; both setters discard the
    /// assigned value.
    /// </summary>
    BottomSheetState PickerContainerTracker.IPickerContainerTrackerOwner.PickerBottomSheetState { get => BottomSheetState.HalfExpanded; set { } }
    double PickerContainerTracker.IPickerContainerTrackerOwner.PickerBottomSheetHalfExpandedRatio { get => 0.5; set { } }
    INavigation PickerContainerTracker.IPickerContainerTrackerOwner.Navigation => Owner.Navigation;
    string PickerContainerTracker.IPickerContainerTrackerOwner.ClearButtonText => null;
    PickerPageButtonPosition PickerContainerTracker.IPickerContainerTrackerOwner.PickerPageButtonPosition => PickerPageButtonPosition.Bottom;
    ImageSource PickerContainerTracker.IPickerContainerTrackerOwner.ClearButtonIcon => Owner.ClearIcon;
    View PickerContainerTracker.IPickerContainerTrackerOwner.GetPickerTitleView(out bool isSet) { isSet = false; return null; }
    IPickerContainerActualAppearance PickerContainerTracker.IPickerContainerTrackerOwner.ActualAppearance => Owner.ActualAppearance;
    public VisibilityState ClearButtonVisibility => VisibilityState.Hidden;
    public DataTemplate PickerContentTemplate => null;

    public void Show() {
        Owner?.Focus();
        // The tracker is shown through a call queued on the edit's dispatcher, after the focus
        // request. The flag is set only if the edit still exists at that point, and nothing is
        // shown if the edit has no dispatcher.
        Owner?.Dispatcher?.Dispatch(() => {
            PickerTracker?.Show();
            if (Owner != null)
            {
                Owner.IsDropDownOpen = true;
            }
        });
    }

    /// <summary>
    /// Returns false without closing when there is no tracker, or when focus loss triggers the
    /// close while the picker is open; in every other case it closes the tracker and returns true.
    /// </summary>
    public bool Close(bool onLostFocus) {
        if (PickerTracker == null) return false;
        if (PickerTracker.IsOpened && onLostFocus) return false;
        PickerTracker.Close();
        return true;
    }

    public void Update() {
        PickerTracker?.Update();
    }
    IList<PickerContainerTracker.ButtonInfo> PickerContainerTracker.IPickerContainerTrackerOwner.GetButtonInfos() => null;
    void PickerContainerTracker.IPickerContainerTrackerOwner.OnContainerClose() {
        if (Owner != null) {
            Owner.IsDropDownOpen = false;
        }
    }

    View PickerContainerTracker.IPickerContainerTrackerOwner.CreateContentLayout() {
        // The collection view is detached from its old parent, so a view reused across openings
        // has no parent when it is returned.
        Owner.EnsureCollectionView();
        ReuseElement(Owner.CollectionView);
        ApplyCollectionViewAppearance(Owner.CollectionView);
        return Owner.CollectionView;
    }

    void ApplyCollectionViewAppearance(DXCollectionView collectionView) {
        var appearance = Owner.ActualAppearance;
        collectionView.ItemSeparatorThickness = 0;
        collectionView.ItemAppearance.ContentPadding = appearance.PickerItemPadding;
        collectionView.ItemAppearance.BackgroundColor = Colors.Transparent;
        collectionView.SelectedItemAppearance.ContentPadding = appearance.PickerItemPadding;
        collectionView.ItemAppearance.TextColor = appearance.PickerItemTextColor;
        collectionView.ItemAppearance.FontSize = appearance.PickerItemFontSize;
        collectionView.SelectedItemAppearance.BackgroundColor = appearance.PickerSelectedItemBackgroundColor;
        collectionView.SelectedItemAppearance.TextColor = appearance.PickerSelectedItemTextColor;
    }

    View PickerContainerTracker.IPickerContainerTrackerOwner.CreateSearchPanel() {
        // Returns no search panel when filtering is off; otherwise the filter editor is detached
        // and reused like the list.
        if (!Owner.IsFilterEnabled) return null;
        Owner.EnsureFilterTextEditor();
        ReuseElement(Owner.FilterTextEditor);
        return Owner.FilterTextEditor;
    }

    /// <summary>
    /// Removes the element from its logical parent and clears Parent, so it can be placed in a new
    /// container.
    /// </summary>
    static void ReuseElement(View element) {
        element.Parent?.RemoveLogicalChild(element);
        element.Parent = null;
    }

    bool PickerContainerTracker.IPickerContainerTrackerOwner.OnContainerShowing(PickerShowMode displayContainer, object container)
        => Owner.RaisePickerShowing(displayContainer, container);
    IPickerContentViewModel PickerContainerTracker.IPickerContainerTrackerOwner.CreatePickerViewModel() => null;
}
