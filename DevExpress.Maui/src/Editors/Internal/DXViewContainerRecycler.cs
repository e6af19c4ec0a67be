/*
 * Pools item view containers by DataTemplate so that template content can be reused instead of
 * rebuilt. RecycleView removes a container's element from the connector's visual children and
 * stores the container. GetView takes the newest stored container for the template or builds a new
 * one, rebinds it and adds its element back. Context must be set before GetView builds a
 * container.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using DevExpress.Maui.Core.Internal;
using Microsoft.Maui.Controls;

namespace DevExpress.Maui.Editors.Internal;
public class DXViewContainerRecycler {
    public Context Context { get; set; }

    DXChildrenConnector Connector { get; }
    Dictionary<DataTemplate, List<DXViewContainer>> FreeItemViewContainersCache { get; }

    public DXViewContainerRecycler(DXChildrenConnector connector) {
        Connector = connector;
        FreeItemViewContainersCache = new Dictionary<DataTemplate, List<DXViewContainer>>();
    }

    public void RecycleView(DXViewContainer view) {
        if (!FreeItemViewContainersCache.TryGetValue(view.Template, out var cache)) {
            cache = new List<DXViewContainer>();
            FreeItemViewContainersCache.Add(view.Template, cache);
        }
        Connector.VisualChildren.Remove(view.Element);
        cache.Add(view);
    }

    public DXViewContainer GetView(DataTemplate template, object bindingContext, Func<VisualElement, VisualElement> prepareNewElement = null) {
        DXViewContainer viewContainer = null;
        if (FreeItemViewContainersCache.TryGetValue(template, out var cache) && cache.Count > 0) {
            // Taking from the end reuses the most recently recycled container first and keeps
            // removal cheap.
            var lastIndex = cache.Count - 1;
            var view = cache[lastIndex];
            cache.RemoveAt(lastIndex);
            viewContainer = view;
        }
        var visualElement = viewContainer?.Element;
        // A pooled container whose Element is null is dropped and a new one is built.
        // prepareNewElement runs only for new elements, before the binding context is set.
        if (visualElement == null) {
            visualElement = (VisualElement)(template.CreateContent());
            if (prepareNewElement != null) {
                visualElement = prepareNewElement(visualElement);
            }
            visualElement.BindingContext = bindingContext;
            viewContainer = new DXViewContainer(Context, visualElement, template, true);
        } else {
            visualElement.BindingContext = bindingContext;
        }
        Connector.VisualChildren.Add(viewContainer.Element);
        return viewContainer;
    }
}
