/*
 * Supplies an Android chip group with one platform view per Chip, wrapping each chip in a
 * DXViewContainer that is built on first request and cached per chip. Connect binds to the
 * handler's virtual view and listens for chip collection changes. Disconnect removes that
 * listener. Each change raises ViewChanged, then disposes containers whose chips have left the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using DevExpress.Android.Editors;
using DevExpress.Maui.Core;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Graphics;

namespace DevExpress.Maui.Editors.Internal {
	internal class CGViewProvider<T> : Java.Lang.Object, IChipItemViewProvider where T : ChipGroup {
		protected T chipGroup;

		/// <summary>
		/// Keyed by chip instance, so repeated requests for the same chip reuse its container.
		/// </summary>
		readonly Dictionary<Chip, DXViewContainer> chipViews;
		readonly ChipGroupHandler<T> handler;
		readonly Context context;

		/// <summary>
		/// Counts only non-null chips, and yields 0 when the group or its chip list is null.
		/// </summary>
		public virtual int ItemCount => chipGroup?.Chips?.Where(it => it is not null).Count() ?? 0;

		internal event EventHandler ViewChanged;

		public CGViewProvider(ChipGroupHandler<T> handler, Context context) {
			this.context = context;
			this.handler = handler;
			chipViews = [];
		}

		public void Connect() {
			InitView(handler.VirtualView);
		}
		public void Disconnect() {
			UnsubscribeFromCGEvents(handler.VirtualView);
		}

		internal virtual void InitView(T inputChipGroup) {
			chipGroup = inputChipGroup;
			SubscribeOnCGEvents(chipGroup);
		}

		DXViewContainer GetContainerForChip(Chip chip) {
			var builder = new DXViewContainer(context, chip, null, true);
			var container = builder.PlatformView as ViewGroup;
			// Clipping is turned off on both the platform view group and the container, so chip
			// content can draw past their bounds.
			container.SetClipChildren(false);
			container.SetClipToPadding(false);
			builder.SetClipChildren(false);
			builder.SetClipToPadding(false);
			chip.Parent = chipGroup;
			return builder;
		}

		void SubscribeOnCGEvents(T chipGroup) {
			chipGroup.ChipsCollectionChanged += OnChipsCollectionChanged;
		}
		void UnsubscribeFromCGEvents(T chipGroup) {
			chipGroup.ChipsCollectionChanged -= OnChipsCollectionChanged;
		}

		void OnChipsCollectionChanged(object sender, EventArgs e) {
			ViewChanged?.Invoke(this, EventArgs.Empty);
			RemoveUnusedContainers();
		}
		void RemoveUnusedContainers() {
			// ToList takes a snapshot of the stale keys, because removing from the dictionary
			// while enumerating Keys would throw.
			foreach(var key in chipViews.Keys.Where(it => !chipGroup.Chips.Contains(it)).ToList()) {
				var container = chipViews[key];
				chipViews.Remove(key);
				container?.Dispose();
			}
		}

		public virtual View GetViewByIndex(int index) {
			var chip = chipGroup.Chips[index];
			if(!chipViews.TryGetValue(chip, out var container)) {
				container = GetContainerForChip(chip);
				chipViews.Add(chip, container);
			}
			return container;
		}

		public virtual void UpdateView(View view, int index) {
			view.Visibility = ConvertToVisibility(chipGroup.Chips[index].IsVisible);
		}

		public virtual ChipItemsProviderViewType GetViewTypeByIndex(int index) {
			return ChipItemsProviderViewType.Chip;
		}

		public void RecycleView(View view, int index, int viewType) { }

		protected ViewStates ConvertToVisibility(bool isVisible) {
			// Gone rather than Invisible, so a hidden chip also takes no layout space.
			if(!isVisible)
				return ViewStates.Gone;
			return ViewStates.Visible;
		}
	}
}
