/*
 * Feeds a CollectionWrapper to the Android combo box adapter. Each item is wrapped in a
 * CSObjectWrapper for the Java side and turned into text by an ItemFormatter. The adapter
 * subscribes to the wrapper's CollectionChanged and calls NotifyDataSetChanged on every change,
 * and explicit disposal removes that subscription. PassthroughFilter meets the Android filterable
 * contract without filtering anything. The templated subclass builds rows from a view provider
 * instead of text.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using System;
	using System.Collections.Specialized;
	using global::Android.Content;
	using Java.Lang;
	using DevExpress.Android.Editors;
	using DevExpress.Maui.Core.Internal;
	using DevExpress.Maui.Editors.Internal;

	class AutoCompleteItemsSourceAdapter : SimpleComboBoxAdapter, global::Android.Widget.IFilterable {
		ItemFormatter formatter;
		protected CollectionWrapper CollectionWrapper { get; private set; }
		public override int Count {
			get { return CollectionWrapper.Count; }
		}
		public PassthroughFilter ItemsFilter { get; }
		public global::Android.Widget.Filter Filter {
			get { return ItemsFilter; }
		}
		public AutoCompleteItemsSourceAdapter(Context context, CollectionWrapper collectionWrapper, ItemFormatter formatter) : base(context) {
			// The filter keeps only a weak reference back to this adapter, and it reports zero
			// items once the adapter can no longer be reached.
			ItemsFilter = new PassthroughFilter(this);
			CollectionWrapper = collectionWrapper;
			this.formatter = formatter;
			CollectionWrapper.CollectionChanged += OnCollectionChanged;
		}
		public override int GetPosition(Java.Lang.Object obj) {
			return GetSourcePosition(obj);
		}
		/// <summary>
		/// GetSourceItem creates a new wrapper on every call, so positions are found by unwrapping
		/// and looking up the C# item, not by wrapper identity. Any object that is not a
		/// CSObjectWrapper yields -1.
		/// </summary>
		public override int GetSourcePosition(Java.Lang.Object obj) {
			var wrapper = obj as CSObjectWrapper;
			if (wrapper == null) return -1;
			return CollectionWrapper.IndexOf(wrapper.Item);
		}
		public override Java.Lang.Object GetItem(int position) {
			return GetSourceItem(position);
		}
		public override Java.Lang.Object GetSourceItem(int position) {
			return CSObjectWrapper.Wrap(CollectionWrapper[position]);
		}
		public override Java.Lang.ICharSequence GetTextFormatted(int position) {
			return new Java.Lang.String(formatter.Format(CollectionWrapper[position]));
		}
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			((global::Android.Widget.BaseAdapter)this).NotifyDataSetChanged();
		}
		/// <summary>
		/// Does its work only on explicit disposal. Removing the CollectionChanged handler stops
		/// the wrapper from holding this adapter and calling back into it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!disposing)
				return;
			CollectionWrapper.CollectionChanged -= OnCollectionChanged;
			CollectionWrapper = null;
			formatter = null;
			base.Dispose(disposing);
		}
	}
	class TemplatedAutoCompleteItemsSourceAdapter : AutoCompleteItemsSourceAdapter {
		TemplatedViewProvider provider;
		public TemplatedAutoCompleteItemsSourceAdapter(Context context, CollectionWrapper collectionWrapper, TemplatedViewProvider provider) : base(context, collectionWrapper, null) {
			this.provider = provider;
		}
		/// <summary>
		/// convertView is ignored. Every call asks the provider for the item's view, enables it and
		/// assigns a new item background.
		/// </summary>
		public override global::Android.Views.View GetView(int position, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent) {
			var view = provider.RequestView(CollectionWrapper[position]);
			provider.EnableView(view);
			view.Background = CreateItemBackground();
			return view;
		}
		protected override void Dispose(bool disposing) {
			if (!disposing)
				return;
			provider = null;
			base.Dispose(disposing);
		}
	}
	class PassthroughFilter : global::Android.Widget.Filter {
		WeakReference<AutoCompleteItemsSourceAdapter> adapter;
		public PassthroughFilter(AutoCompleteItemsSourceAdapter adapter) {
			this.adapter = new WeakReference<AutoCompleteItemsSourceAdapter>(adapter);
		}
		/// <summary>
		/// The constraint is ignored and the count is just the adapter's current size, so typed
		/// text never narrows the list here.
		/// </summary>
		protected override FilterResults PerformFiltering(ICharSequence constraint) {
			int count = adapter.TryGetTarget(out var adapterInstance) ? adapterInstance.Count : 0;
			return new FilterResults() { Count = count };
		}
		/// <summary>
		/// Left empty, so filter results never replace the adapter's data.
		/// </summary>
		protected override void PublishResults(ICharSequence constraint, FilterResults results) {
		}
	}
}
