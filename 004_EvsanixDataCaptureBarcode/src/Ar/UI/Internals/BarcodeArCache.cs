/*
 * Holds the highlights and annotations made for barcodes and disposes them once their tracked
 * barcode has been gone for one second. OnSessionUpdated maps each added tracked-barcode
 * identifier to its barcode Id and cancels any pending removal. For each removed identifier it
 * starts a delayed removal, whose continuation drops the mapping and disposes the highlight and
 * annotation stored under that barcode Id. Every dictionary is touched only under guardLock,
 * including from the thread-pool continuation.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evsanix.DataCapture.Barcode.Ar.Capture;
using Evsanix.DataCapture.Barcode.Ar.UI.Annotations;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Core.Data;

namespace Evsanix.DataCapture.Barcode.Ar.UI.Internals;

internal sealed class BarcodeArCache : IBarcodeArListener, IDisposable
{
  private readonly object guardLock = new();
  private readonly Dictionary<int, IBarcodeArHighlight> highlightCache = new();
  private readonly Dictionary<int, IBarcodeArAnnotation> annotationCache = new();
  /// <summary>
  /// Maps a tracked-barcode identifier to the barcode Id that keys the highlight and annotation
  /// caches.
  /// </summary>
  private readonly Dictionary<int, int> trackedBarcodeCache = new();
  /// <summary>
  /// Holds at most one pending removal per tracked identifier.
  /// </summary>
  private readonly Dictionary<int, CancellationTokenSource> removalTimers = new();

  private static readonly TimeSpan RemovalDelay = TimeSpan.FromSeconds(1);

  public void AddOrUpdateHighlight(int key, IBarcodeArHighlight item)
  {
    lock (guardLock)
    {
      highlightCache[key] = item;
    }
  }

  public void AddOrUpdateAnnotation(int key, IBarcodeArAnnotation item)
  {
    lock (guardLock)
    {
      annotationCache[key] = item;
    }
  }

  public bool TryGetHighlight(int key, out IBarcodeArHighlight? item)
  {
    lock (guardLock)
    {
      return highlightCache.TryGetValue(key, out item);
    }
  }

  public bool TryGetAnnotation(int key, out IBarcodeArAnnotation? item)
  {
    lock (guardLock)
    {
      return annotationCache.TryGetValue(key, out item);
    }
  }

  public bool RemoveHighlight(int key)
  {
    lock (guardLock)
    {
      var removed = highlightCache.Remove(key, out var item);
      // The removed entry is disposed here, so callers must not use it after removal.
      if (item != null)
      {
        item.Dispose();
      }
      return removed;
    }
  }

  public bool RemoveAnnotation(int key)
  {
    lock (guardLock)
    {
      var removed = annotationCache.Remove(key, out var item);
      if (item != null)
      {
        item.Dispose();
      }
      return removed;
    }
  }

  public void Clear()
  {
    lock (guardLock)
    {
      trackedBarcodeCache.Clear();
      // Cancelling the pending removals first means their continuations find no matching timer and
      // return without touching the caches.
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
  }

  public void OnSessionUpdated(BarcodeAr barcodeAr, BarcodeArSession session, IFrameData frameData)
  {
    lock (guardLock)
    {
      foreach (var trackedBarcode in session.AddedTrackedBarcodes)
      {
        if (removalTimers.TryGetValue(trackedBarcode.Identifier, out var existingCts))
        {
          existingCts.Cancel();
          existingCts.Dispose();
          removalTimers.Remove(trackedBarcode.Identifier);
        }
        trackedBarcodeCache[trackedBarcode.Identifier] = trackedBarcode.Barcode.Id;
      }
      foreach (var removed in session.RemovedTrackedBarcodes)
      {
        // An identifier that was never seen as added has nothing to remove.
        if (!trackedBarcodeCache.TryGetValue(removed, out _))
        {
          continue;
        }
        // A removal that is already pending keeps its original deadline.
        if (removalTimers.ContainsKey(removed))
        {
          continue;
        }
        var cts = new CancellationTokenSource();
        removalTimers[removed] = cts;
        ScheduleRemoval(removed, cts);
      }
    }
  }

  public void Dispose() => Clear();

  private void ScheduleRemoval(int trackedBarcodeId, CancellationTokenSource cts)
  {
    Task.Delay(RemovalDelay, cts.Token).ContinueWith(t =>
    {
      lock (guardLock)
      {
        // ReferenceEquals protects a newer timer for the same identifier. If identifier 7 is
        // removed (timer A), re-added (A cancelled) and removed again (timer B), A's cancelled
        // continuation finds B here and leaves it alone.
        if (removalTimers.TryGetValue(trackedBarcodeId, out var current) && ReferenceEquals(current, cts))
        {
          removalTimers.Remove(trackedBarcodeId);
          cts.Dispose();
        }
        // Cancellation means the barcode came back or Clear ran, so its entries either stay or are
        // already gone.
        if (t.IsCanceled)
        {
          return;
        }
        if (!trackedBarcodeCache.Remove(trackedBarcodeId, out var barcodeId))
        {
          return;
        }
        // The lock is reentrant, so the nested lock taken inside these calls does not deadlock.
        RemoveHighlight(barcodeId);
        RemoveAnnotation(barcodeId);
      }
    }, TaskScheduler.Default);
  }
}
