// Stand-in for the suite's filter criteria (DevExpress.Data.Filtering: CriteriaOperator and the operators the filter items make)
// and its children connector (DevExpress.Maui.Core.Internal.DXChildrenConnector): a criterion tells whether an item fits it
// (by the item's property values); a connector keeps a view's templated children.
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition over an item's properties.</summary>
    public abstract class CriteriaOperator
    {
        public abstract bool Fit(object item);
        protected static object GetPropertyValue(object item, string propertyName) => item?.GetType().GetProperty(propertyName)?.GetValue(item);
        protected static int Compare(object a, object b) => a is System.IConvertible && b is System.IConvertible && a.GetType() != b.GetType()
            ? System.Convert.ToDecimal(a).CompareTo(System.Convert.ToDecimal(b)) : System.Collections.Comparer.Default.Compare(a, b);
    }

    /// <summary>[Property] = Value.</summary>
    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(string propertyName, object value) { PropertyName = propertyName; Value = value; }
        public string PropertyName { get; }
        public object Value { get; }
        public override bool Fit(object item) => Equals(GetPropertyValue(item, PropertyName), Value);
        public override string ToString() => $"[{PropertyName}] = {Value}";
    }

    /// <summary>[Property] Between(Begin, End), both ends included.</summary>
    public class BetweenOperator : CriteriaOperator
    {
        public BetweenOperator(string propertyName, object beginValue, object endValue) { PropertyName = propertyName; BeginValue = beginValue; EndValue = endValue; }
        public string PropertyName { get; }
        public object BeginValue { get; }
        public object EndValue { get; }
        public override bool Fit(object item)
        {
            var value = GetPropertyValue(item, PropertyName);
            return value != null && Compare(value, BeginValue) >= 0 && Compare(value, EndValue) <= 0;
        }
        public override string ToString() => $"[{PropertyName}] Between({BeginValue}, {EndValue})";
    }

    /// <summary>All of its operands.</summary>
    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(params CriteriaOperator[] operands) { Operands = operands; }
        public CriteriaOperator[] Operands { get; }
        public override bool Fit(object item) => System.Array.TrueForAll(Operands, o => o.Fit(item));
        public override string ToString() => string.Join(" And ", (object[])Operands);
    }
}

namespace DevExpress.Maui.Core.Internal
{
    /// <summary>The MAUI views a native container shows for its owner, kept as its visual children.</summary>
    public class DXChildrenConnector
    {
        public IList<Element> VisualChildren { get; } = new List<Element>();
    }
}

namespace DevExpress.Data.Utils
{
    /// <summary>An event handler that holds its owner weakly: once the owner is gone, the next event detaches it.</summary>
    public class WeakEventHandler<TOwner, TArgs, THandler> where TOwner : class
    {
        readonly System.WeakReference<TOwner> owner;
        readonly System.Action<TOwner, object, TArgs> onEvent;
        readonly System.Action<WeakEventHandler<TOwner, TArgs, THandler>, object> onDetach;
        public WeakEventHandler(TOwner owner, System.Action<TOwner, object, TArgs> onEvent,
            System.Action<WeakEventHandler<TOwner, TArgs, THandler>, object> onDetach, System.Func<WeakEventHandler<TOwner, TArgs, THandler>, THandler> createHandler)
        {
            this.owner = new System.WeakReference<TOwner>(owner);
            this.onEvent = onEvent;
            this.onDetach = onDetach;
            Handler = createHandler(this);
        }
        public THandler Handler { get; }
        public void OnEvent(object sender, TArgs e)
        {
            if (owner.TryGetTarget(out var target)) onEvent(target, sender, e);
            else onDetach(this, sender);
        }
    }
}
