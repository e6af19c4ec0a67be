/*
 * Boxes any C# object in a Java.Lang.Object for Android adapters. ToString defers to the item, and
 * explicit disposal drops the item reference.
 */
namespace DevExpress.Maui.Editors.Android.Internal {
	using Object = Java.Lang.Object;

	class CSObjectWrapper : Object {
		public object Item { get; private set; }
		CSObjectWrapper(object item) {
			Item = item;
		}
		public static CSObjectWrapper Wrap(object value) {
			return new CSObjectWrapper(value);
		}
		protected override void Dispose(bool disposing) {
			if (disposing) {
				Item = null;
			}
#pragma warning disable CA1416
			base.Dispose(disposing);
#pragma warning restore CA1416
		}
		public override string ToString() {
			return Item?.ToString();
		}
	}
}
