/*
 * Turns native highlight-tap callbacks into a managed event. On each tap it looks up the managed
 * highlight by the barcode's id in the shared cache. Only when a non-null highlight is found does
 * it raise OnHighlightForBarcodeTappedHandler, with the view as sender, the managed BarcodeAr, a
 * new Barcode wrapping the native one, and the cached highlight.
 */
using System;
using Java.Interop;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight;
using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android;
using Evsanix.DataCapture.Barcode.Ar.UI.Internals;
using Evsanix.DataCapture.Barcode.Data.Platform.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Ar.UI
{
  internal class BarcodeArViewUiListenerImplementor : global::Java.Lang.Object, IBarcodeArViewUiListenerProxy
  {
    private readonly BarcodeArView view;
    private readonly Capture.BarcodeAr barcodeAr;
    private readonly BarcodeArCache cache;

    public EventHandler<HighlightForBarcodeTappedEventArgs> OnHighlightForBarcodeTappedHandler;

    public BarcodeArViewUiListenerImplementor(BarcodeArView sender, Capture.BarcodeAr barcodeAr, BarcodeArCache cache)
    {
      view = ArgumentValidation.RequireNotNull(sender, nameof(sender));
      this.barcodeAr = ArgumentValidation.RequireNotNull(barcodeAr, nameof(barcodeAr));
      this.cache = ArgumentValidation.RequireNotNull(cache, nameof(cache));
    }

    public void OnHighlightForBarcodeTapped(BarcodeArProxy barcodeArProxy, BarcodeProxy barcodeProxy, IBarcodeArHighlightProxy highlightProxy, global::Android.Views.View highlightView)
    {
      // A tap on a barcode with no cached highlight, or with a null cached entry, raises nothing.
      if (cache.TryGetHighlight(barcodeProxy.Id, out var highlight) && highlight != null)
      {
        OnHighlightForBarcodeTappedHandler?.Invoke(view, new HighlightForBarcodeTappedEventArgs(barcodeAr, new Barcode.Data.Barcode(barcodeProxy), highlight));
      }
    }

    /// <summary>
    /// True when no handler is subscribed; value itself must not be null.
    /// </summary>
    public static bool IsEmpty(BarcodeArViewUiListenerImplementor value) => value.OnHighlightForBarcodeTappedHandler == null;
  }
}
