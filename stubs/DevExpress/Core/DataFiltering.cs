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
