/*
 * Keeps the highlights and annotations shown in the AR view, keyed by an int, and drops them a
 * second after their barcode stops being tracked. OnSessionUpdated maps each added tracked
 * identifier to its barcode Id and starts a removal timer for each removed one. A barcode that
 * reappears before its timer fires cancels that timer. When a timer completes, the highlight and
 * annotation stored under that barcode Id are removed and disposed. One lock guards all four
 * dictionaries, and Clear cancels every timer and disposes every cached item.
 */
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Internals;

internal sealed class BarcodeArCache : IBarcodeArListener, IDisposable
{
    private readonly Lock guardLock = new();

    private readonly Dictionary<int, IBarcodeArHighlight> highlightCache = new();
    private readonly Dictionary<int, IBarcodeArAnnotation> annotationCache = new();
    /// <summary>
    /// Maps a tracked-barcode identifier to the barcode Id that keys the highlight and annotation
    /// caches.
    /// </summary>
    private readonly Dictionary<int, int> trackedBarcodeCache = new();
    /// <summary>
    /// Holds at most one pending timer per tracked identifier. Each token source stays in this
    /// dictionary until it is removed and disposed.
    /// </summary>
    private readonly Dictionary<int, CancellationTokenSource> removalTimers = new();

    private static readonly TimeSpan RemovalDelay = TimeSpan.FromSeconds(1);

    public void AddOrUpdateHighlight(int key, IBarcodeArHighlight item)
    {
        using var _ = guardLock.EnterScope();
        highlightCache[key] = item;
    }

    public void AddOrUpdateAnnotation(int key, IBarcodeArAnnotation item)
    {
        using var _ = guardLock.EnterScope();
        annotationCache[key] = item;
    }

    public bool TryGetHighlight(int key, out IBarcodeArHighlight? item)
    {
        using var _ = guardLock.EnterScope();
        return highlightCache.TryGetValue(key, out item);
    }

    public bool TryGetAnnotation(int key, out IBarcodeArAnnotation? item)
    {
        using var _ = guardLock.EnterScope();
        return annotationCache.TryGetValue(key, out item);
    }

    public bool RemoveHighlight(int key)
    {
        using var _ = guardLock.EnterScope();
        // Removing also disposes the cached item. A missing key returns false and disposes
        // nothing.
        var removed = highlightCache.Remove(key, out var item);
        item?.Dispose();
        return removed;
    }

    public bool RemoveAnnotation(int key)
    {
        using var _ = guardLock.EnterScope();
        var removed = annotationCache.Remove(key, out var item);
        item?.Dispose();
        return removed;
    }

    public void Clear()
    {
        using var _ = guardLock.EnterScope();
        
        // Timers are cancelled before items are disposed. A continuation that runs afterwards
        // finds no timer entry, sees the cancellation and returns without touching the caches.
        trackedBarcodeCache.Clear();

        foreach (var cts in removalTimers.Values)
        {
            cts.Cancel();
            cts.Dispose();
        }

        removalTimers.Clear();

        foreach (var highlight in highlightCache.Values)
        {
            highlight.Dispose();
        }
        
        highlightCache.Clear();

        foreach (var annotation in annotationCache.Values)
        {
            annotation.Dispose();
        }
        
        annotationCache.Clear();
    }

    public void OnSessionUpdated(BarcodeAr barcodeAr, BarcodeArSession session, IFrameData frameData)
    {
        using var _ = guardLock.EnterScope();

        foreach (var added in session.AddedTrackedBarcodes)
        {
            // A re-added identifier cancels its pending removal, so its highlight and annotation
            // survive.
            if (removalTimers.TryGetValue(added.Identifier, out var existingCts))
            {
                existingCts.Cancel();
                existingCts.Dispose();
                removalTimers.Remove(added.Identifier);
            }

            trackedBarcodeCache[added.Identifier] = added.Barcode.Id;
        }

        foreach (var removed in session.RemovedTrackedBarcodes)
        {
            // Only identifiers seen as added get a timer, and an identifier already counting down
            // keeps its first timer.
            if (trackedBarcodeCache.TryGetValue(removed, out var _) && !removalTimers.ContainsKey(removed))
            {
                var cts = new CancellationTokenSource();
                removalTimers[removed] = cts;
                ScheduleRemoval(removed, cts);
            }
        }
    }

    private void ScheduleRemoval(int trackedBarcodeId, CancellationTokenSource cts)
    {
        // Example: identifier 7 maps to barcode Id 42 and is reported removed. If 7 is added again
        // within a second, its timer is cancelled and highlight 42 stays. Otherwise the
        // continuation drops 7 and disposes highlight and annotation 42.
        Task.Delay(RemovalDelay, cts.Token).ContinueWith(t =>
        {
            using var _ = guardLock.EnterScope();

            // ReferenceEquals makes a continuation remove and dispose only its own token source,
            // never one that later replaced it for the same identifier.
            if (removalTimers.TryGetValue(trackedBarcodeId, out var current) && ReferenceEquals(current, cts))
            {
                removalTimers.Remove(trackedBarcodeId);
                cts.Dispose();
            }

            if (t.IsCanceled)
            {
                return;
            }

            // An identifier whose mapping was already dropped, for example by Clear, causes no
            // removal.
            if (!trackedBarcodeCache.Remove(trackedBarcodeId, out var barcodeId))
            {
                return;
            }

            RemoveHighlight(barcodeId);
            RemoveAnnotation(barcodeId);
        }, TaskScheduler.Default);
    }

    public void Dispose()
    {
        Clear();
    }
}
