// Stand-in for the suite's filter criteria (DevExpress.Data.Filtering.CriteriaOperator) and its children connector
// (DevExpress.Maui.Core.Internal.DXChildrenConnector): the types the editors name; a connector keeps a view's templated children.
using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition (the filter UI items hand it on as they get it).</summary>
    public abstract class CriteriaOperator { }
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
