/*
 * Wraps each element of a managed collection in a CSObjectWrapper to build a list of Java objects,
 * and reads the Item back out of each wrapper in the reverse direction. The IList overload of
 * WrapElements differs only in sizing the result from Count up front.
 */
using System.Collections;
using System.Collections.Generic;
using Java.Lang;
using DevExpress.Maui.Editors.Android.Internal;
namespace DevExpress.Maui.DataForm.Internal {
    static class CollectionHelper {
        public static IList<Java.Lang.Object> WrapElements(IEnumerable list) {
            List<Java.Lang.Object> result = new List<Java.Lang.Object>();
            foreach (var obj in list)
                result.Add(CSObjectWrapper.Wrap(obj));
            return result;
        }
        /// <summary>
        /// The compiler picks this overload over the IEnumerable one whenever the argument's static
        /// type is IList.
        /// </summary>
        public static IList<Java.Lang.Object> WrapElements(IList list) {
            List<Java.Lang.Object> result = new List<Java.Lang.Object>(list.Count);
            foreach (var obj in list)
                result.Add(CSObjectWrapper.Wrap(obj));
            return result;
        }
        public static IList UnwrapElements(IList<Java.Lang.Object> list) {
            IList result = new List<object>(list.Count);
            foreach (Java.Lang.Object obj in list) {
                // Elements that are not CSObjectWrapper instances are skipped, so the result can
                // be shorter than the input list.
                CSObjectWrapper wrapper = obj as CSObjectWrapper;
                if (wrapper != null)
                    result.Add(wrapper.Item);
            }
            return result;
        }
    }
}
