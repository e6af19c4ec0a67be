/*
 * Adapts MAUI items editors to the Android ICollectionViewOwner interface. The base class makes
 * sure the editor has a collection view and converts it to a native view once in the constructor.
 * It answers the shared queries by reading the editor. Subclasses decide what counts as a value,
 * how to clear it and what text describes the selection. Single-selection variants format the
 * selected item, while multiple-selection variants report no selection text and clear the
 * SelectedItems list.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using DevExpress.Android.Editors.Popupmanagers;
	using DevExpress.Maui.CollectionView;
	using Java.Lang;
	using Microsoft.Maui;
	using Microsoft.Maui.Platform;
	abstract class CollectionViewOwnerWrapper<TItemsEditBase> : Java.Lang.Object, ICollectionViewOwner where TItemsEditBase : ItemsEditBase {
		public abstract bool HasValue { get;  }
		public abstract void ClearValue();
		protected abstract ICharSequence GetSelectedItemText();
		/// <summary>
		/// EnsureCollectionView must run before CollectionView is read, so that there is a view to
		/// convert. A null element leaves CollectionView null, but IsDataSourceEmpty and
		/// EnsureSelectionVisible still need a non-null Element.
		/// </summary>
		public CollectionViewOwnerWrapper(TItemsEditBase element, IMauiContext context) {
			Element = element;
			Element?.EnsureCollectionView();
			CollectionView = Element?.CollectionView?.ToPlatform(context);
		}
		public bool IsDataSourceEmpty { get {
				return Element.CollectionWrapper.Count == 0;
			} }

		public global::Android.Views.View CollectionView { get; init; }
		public ICharSequence SelectedItemTextFormatted { get { 
				return GetSelectedItemText(); } }
		protected TItemsEditBase Element { get; }
		public void EnsureSelectionVisible() {
			Element.EnsureSelectionVisible();
		}


		/// <summary>
		/// Base disposal runs first. On explicit disposal, the handler of the MAUI collection view
		/// is then disconnected.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);
			if (!disposing) return;
			Element?.CollectionView?.Handler?.DisconnectHandler();
		}
	}

	abstract class SingleSelectionCollectionViewOwnerWrapper<TSingleSelectionEdit> : CollectionViewOwnerWrapper<TSingleSelectionEdit> where TSingleSelectionEdit : ItemsEditBase {
		protected abstract object SelectedItem { get; }

		protected SingleSelectionCollectionViewOwnerWrapper(TSingleSelectionEdit element, IMauiContext context) : base(element, context) { }

		protected override ICharSequence GetSelectedItemText() {
			return new Java.Lang.String(Element.ItemFormatter.Format(SelectedItem));
		}
	}

	class ComboBoxCollectionViewOwnerWrapper : SingleSelectionCollectionViewOwnerWrapper<ComboBoxEdit> {
		public ComboBoxCollectionViewOwnerWrapper(ComboBoxEdit element, IMauiContext context) : base(element, context) { }

		/// <summary>
		/// A combo box counts as having a value while filter text is typed, even when no item is
		/// selected.
		/// </summary>
		public override bool HasValue { get { 
				return !string.IsNullOrEmpty(Element.FilterText)
					|| SelectedItem != null;
			} }

		protected override object SelectedItem { get { return Element.SelectedItem; } }

		/// <summary>
		/// Always writes null, with no lock check, unlike the auto-complete variant below.
		/// </summary>
		public override void ClearValue() {
			Core.Internal.MauiReflection.Element.SetValueFromRenderer(Element, ComboBoxEdit.SelectedItemProperty, null);
		}
	}
	class AutoCompleteCollectionViewOwnerWrapper : SingleSelectionCollectionViewOwnerWrapper<AutoCompleteEdit> {
		public AutoCompleteCollectionViewOwnerWrapper(AutoCompleteEdit element, IMauiContext context) : base(element, context) { }
		public override bool HasValue { get {
				return !string.IsNullOrEmpty(Element.Text)
					|| Element.SelectedItem != null;
			} }
		protected override object SelectedItem { get { return Element.SelectedItem; } }
		public override void ClearValue() {
			// Goes through PropertyLocker.DoIfNotLocked, so whether null is written depends on the
			// state of that locker.
			Element.PropertyLocker.DoIfNotLocked(() => {
					Core.Internal.MauiReflection.Element.SetValueFromRenderer(Element, AutoCompleteEdit.SelectedItemProperty, null);
			});
		}
	}

	abstract class MultipleSelectionCollectionViewOwnerWrapper<TMultipleSelectionEdit> : CollectionViewOwnerWrapper<TMultipleSelectionEdit> where TMultipleSelectionEdit : ItemsEditBase  {
		protected MultipleSelectionCollectionViewOwnerWrapper(TMultipleSelectionEdit element, IMauiContext context) : base(element, context) { }
		protected abstract IList SelectedItems { get; }
		protected abstract bool HasText();

		public override bool HasValue{ get{
				return HasItems() || HasText();
		} }

		bool HasItems() {
			return SelectedItems != null
					&& SelectedItems.Count > 0;
		}
		/// <summary>
		/// Multiple selection has no single item to describe, so the selection text is null.
		/// </summary>
		protected override ICharSequence GetSelectedItemText() {
			return null;
		}
		/// <summary>
		/// If SelectedItems is null, nothing is cleared, yet UpdateSelection still runs because
		/// null matches neither interface. Lists that implement IBindingList or
		/// INotifyCollectionChanged return early after Clear, since they raise their own change
		/// notice. A plain IList gives none, so UpdateSelection tells the element directly.
		/// </summary>
		public override void ClearValue() {
			SelectedItems?.Clear();
			if (SelectedItems is IBindingList || SelectedItems is INotifyCollectionChanged) return;
			UpdateSelection();
		}
		protected abstract void UpdateSelection();
	}
	class TokenEditCollectionViewOwnerWrapper : MultipleSelectionCollectionViewOwnerWrapper<TokenEdit> {
		public TokenEditCollectionViewOwnerWrapper(TokenEdit element, IMauiContext context) : base(element, context) { }
		protected override IList SelectedItems { get { return Element.SelectedItems; } }

		/// <summary>
		/// Only an InputChipGroup has an inner editor to read. Any other chip group counts as
		/// having no text.
		/// </summary>
		protected override bool HasText() {
			return Element.Chips is InputChipGroup inputChipGroup
					&& !string.IsNullOrEmpty(inputChipGroup.InnerEditor.Text);
		}
		protected override void UpdateSelection() {
			Element.OnSelectedItemsCollectionChanged(this, null);
		}
	}
	class AutoCompleteTokenEditCollectionViewOwnerWrapper : MultipleSelectionCollectionViewOwnerWrapper<AutoCompleteTokenEdit> {
		public AutoCompleteTokenEditCollectionViewOwnerWrapper(AutoCompleteTokenEdit element, IMauiContext context) : base(element, context) { }

		/// <summary>
		/// The whole base clear, including UpdateSelection, is routed through
		/// PropertyLocker.DoIfNotLocked.
		/// </summary>
		public override void ClearValue() {
			Element.PropertyLocker.DoIfNotLocked(base.ClearValue);
		}
		protected override IList SelectedItems { get { return Element.SelectedItems; } }
		protected override bool HasText() {
			return !string.IsNullOrEmpty(Element.Chips.InnerEditor.Text);
		}
		protected override void UpdateSelection() {
			Element.OnSelectedItemsCollectionChanged(this, null);
		}
	}
}
