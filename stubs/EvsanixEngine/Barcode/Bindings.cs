// Stand-in for the engine's Java SDK types of the barcode modes (their Java binding layer) that the
// SDK's own listener, invoker and session files name but no part holds: the listener interfaces with
// the members their implementors and invokers define, and the peers of the engine's results (barcode,
// tracked barcode, capture session) as plain objects that keep what the engine gives them. The engine's
// licence check refuses every key, so it never creates a result.
using System.Collections.Generic;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Barcode.Batch.Data.Internals;
using Evsanix.DataCapture.Core.Common.Buffer;
using Evsanix.DataCapture.Core.Common.Geometry;
using Android.Runtime;
using Java.Interop;
using Evsanix.DataCapture.Core.Data.Platform.Android;
using Evsanix.DataCapture.Core.Internal.Engine;

namespace Evsanix.DataCapture.Barcode.Data.Platform.Android
{
    public sealed class BarcodeProxy : EngineObject<Data.Barcode>, IBarcode
    {
        public Data.Symbology Symbology { get; init; }
        public string Data { get; init; }
        public byte[] RawData { get; init; }
        public string AddOnData { get; init; }
        public string CompositeData { get; init; }
        public byte[] CompositeRawData { get; init; }
        public IList<EncodingRange> EncodingRanges { get; init; } = new List<EncodingRange>();
        public Quadrilateral Location { get; init; }
        public bool Gs1DataCarrier { get; init; }
        public CompositeFlag CompositeFlag { get; init; }
        public bool ColorInverted { get; init; }
        public int SymbolCount { get; init; }
        public uint FrameId { get; init; }
        public int Id { get; init; }
    }
}

namespace Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android
{
    internal sealed class TrackedBarcodeProxy : EngineObject<TrackedBarcode>, ITrackedBarcode
    {
        public Quadrilateral Location { get; init; }
        public int Identifier { get; init; }
        public Barcode.Data.Barcode Barcode { get; init; }

        /// <summary>The named point of the location: a corner, or the middle of the corners it lies between.</summary>
        public Point GetAnchorPosition(Anchor anchor)
        {
            var q = Location;
            static Point Mid(Point a, Point b) => new((a.X + b.X) / 2, (a.Y + b.Y) / 2);
            return anchor switch
            {
                Anchor.TopLeft => q.TopLeft, Anchor.TopRight => q.TopRight,
                Anchor.BottomRight => q.BottomRight, Anchor.BottomLeft => q.BottomLeft,
                Anchor.TopCenter => Mid(q.TopLeft, q.TopRight), Anchor.BottomCenter => Mid(q.BottomLeft, q.BottomRight),
                Anchor.CenterLeft => Mid(q.TopLeft, q.BottomLeft), Anchor.CenterRight => Mid(q.TopRight, q.BottomRight),
                _ => Mid(Mid(q.TopLeft, q.BottomRight), Mid(q.TopRight, q.BottomLeft)),
            };
        }
    }
}

namespace Evsanix.DataCapture.Barcode.Capture.Platform.Android
{
    using Evsanix.DataCapture.Barcode.Capture.Internals;

    internal sealed class BarcodeCaptureSessionProxy : EngineObject<BarcodeCaptureSession>, IBarcodeCaptureSession
    {
        public Data.Barcode NewlyRecognizedBarcode { get; private set; }
        public IList<LocalizedOnlyBarcode> NewlyLocalizedBarcodes { get; } = new List<LocalizedOnlyBarcode>();
        public long FrameSequenceId { get; init; }
        public void Reset() { NewlyRecognizedBarcode = null; NewlyLocalizedBarcodes.Clear(); }
    }

    internal interface IBarcodeCaptureListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnBarcodeScanned(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy data);
        void OnObservationStarted(BarcodeCaptureProxy barcodeCapture);
        void OnObservationStopped(BarcodeCaptureProxy barcodeCapture);
        void OnSessionUpdated(BarcodeCaptureProxy barcodeCapture, BarcodeCaptureSessionProxy session, IFrameDataProxy data);
    }
}

namespace Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android
{
    internal interface IBarcodeArListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnObservationStarted(BarcodeArProxy barcodeAr);
        void OnObservationStopped(BarcodeArProxy barcodeAr);
        void OnSessionUpdated(BarcodeArProxy barcodeAr, BarcodeArSessionProxy session, IFrameDataProxy frameData);
    }
}

namespace Evsanix.DataCapture.Barcode.Count.UI
{
    internal interface IBarcodeCountViewUiListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnExitButtonTapped(BarcodeCountView view);
        void OnListButtonTapped(BarcodeCountView view);
        void OnSingleScanButtonTapped(BarcodeCountView view);
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.UI
{
    internal interface IBarcodePickViewListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnFreezed(BarcodePickView view);
        void OnPaused(BarcodePickView view);
        void OnStarted(BarcodePickView view);
        void OnStopped(BarcodePickView view);
    }

    internal interface IBarcodePickViewUiListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnFinishButtonTapped(BarcodePickView view);
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.UI.Platform.Android
{
    using Evsanix.DataCapture.Barcode.Pick.Capture;
    using Evsanix.DataCapture.Barcode.Pick.UI.Internals;

    /// <summary>The engine's request for the highlight style of one item, as the style providers receive it.</summary>
    internal sealed class BarcodePickViewHighlightStyleRequestProxy : EngineObject<BarcodePickViewHighlightStyleRequest>, IBarcodePickViewHighlightStyleRequest
    {
        public string ItemData { get; init; }
        public string ProductIdentifier { get; init; }
        public BarcodePickState State { get; init; }
    }

    internal sealed class BarcodePickViewHighlightStyleCustomViewResponseProxy
        : EngineObject<BarcodePickViewHighlightStyleCustomViewResponse>, IBarcodePickViewHighlightStyleCustomViewResponse { }
}

namespace Evsanix.DataCapture.Barcode.Batch.UI.Overlay.Platform.Android
{
    using Evsanix.DataCapture.Barcode.Batch.Data.Platform.Android;
    using Evsanix.DataCapture.Core.UI.Style.Platform.Android;
    using JavaAnchor = Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Anchor;
    using JavaPointWithUnit = Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.PointWithUnit;

    internal interface IBarcodeBatchBasicOverlayListenerProxy : IJavaObject, IJavaPeerable
    {
        BrushProxy BrushForTrackedBarcode(BarcodeBatchBasicOverlayProxy overlay, TrackedBarcodeProxy trackedBarcode);
        void OnTrackedBarcodeTapped(BarcodeBatchBasicOverlayProxy overlay, TrackedBarcodeProxy trackedBarcode);
    }

    internal interface IBarcodeBatchAdvancedOverlayListenerProxy : IJavaObject, IJavaPeerable
    {
        JavaAnchor AnchorForTrackedBarcode(BarcodeBatchAdvancedOverlayProxy overlay, TrackedBarcodeProxy trackedBarcode);
        JavaPointWithUnit OffsetForTrackedBarcode(BarcodeBatchAdvancedOverlayProxy overlay, TrackedBarcodeProxy trackedBarcode, global::Android.Views.View view);
        global::Android.Views.View ViewForTrackedBarcode(BarcodeBatchAdvancedOverlayProxy overlay, TrackedBarcodeProxy trackedBarcode);
    }
}

namespace Evsanix.DataCapture.Barcode.Count.Capture.Platform.Android
{
    /// <summary>The Java session of a count scan, as count listeners receive it.</summary>
    internal sealed class BarcodeCountSessionProxy : Java.Lang.Object { }

    internal interface IBarcodeCountListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnObservationStarted(BarcodeCountProxy mode);
        void OnObservationStopped(BarcodeCountProxy mode);
        void OnScan(BarcodeCountProxy mode, BarcodeCountSessionProxy session, IFrameDataProxy data);
        void OnSessionUpdated(BarcodeCountProxy mode, BarcodeCountSessionProxy session, IFrameDataProxy data);
    }
}

namespace Evsanix.DataCapture.Barcode.Count.Capture.List.Platform.Android
{
    internal interface IBarcodeCountCaptureListListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnCaptureListCompleted(BarcodeCountCaptureListProxy list, BarcodeCountCaptureListSessionProxy session);
        void OnCaptureListSessionUpdated(BarcodeCountCaptureListProxy list, BarcodeCountCaptureListSessionProxy session);
        void OnObservationStarted(BarcodeCountCaptureListProxy list);
        void OnObservationStopped(BarcodeCountCaptureListProxy list);
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Platform.Android
{
    /// <summary>The Java sessions, action and action callback that pick listeners receive.</summary>
    internal sealed class BarcodePickSessionProxy : Java.Lang.Object { }
    internal sealed class BarcodePickScanningSessionProxy : Java.Lang.Object { }
    internal sealed class BarcodePickActionProxy : Java.Lang.Object { }
    internal sealed class BarcodePickActionCallbackProxy : Java.Lang.Object { }

    internal interface IBarcodePickActionListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnPickProxy(string itemData, BarcodePickActionCallbackProxy callback);
        void OnUnpickProxy(string itemData, BarcodePickActionCallbackProxy callback);
    }

    internal interface IBarcodePickListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnObservationStarted(BarcodePickProxy barcodePick);
        void OnObservationStopped(BarcodePickProxy barcodePick);
        void OnSessionUpdated(BarcodePickProxy barcodePick, BarcodePickSessionProxy session);
    }

    internal interface IBarcodePickScanningListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnObservationStarted(BarcodePickProxy barcodePick);
        void OnObservationStopped(BarcodePickProxy barcodePick);
        void OnScanningSessionCompleted(BarcodePickProxy barcodePick, BarcodePickScanningSessionProxy session);
        void OnScanningSessionUpdated(BarcodePickProxy barcodePick, BarcodePickScanningSessionProxy session);
    }

    internal interface IBarcodePickSelectItemActionCallback : IJavaObject, IJavaPeerable
    {
        void OnFinish(BarcodePickActionProxy action);
    }
}

namespace Evsanix.DataCapture.Barcode.Find.Capture.Platform.Android
{
    /// <summary>The Java find session that find listeners receive.</summary>
    internal interface IBarcodeFindSession : IJavaObject, IJavaPeerable { }

    internal interface IBarcodeFindListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnSearchPaused(ICollection<BarcodeFindItemProxy> foundItems);
        void OnSearchStarted();
        void OnSearchStopped(ICollection<BarcodeFindItemProxy> foundItems);
        void OnSessionUpdated(IBarcodeFindSession session);
    }

    internal interface IBarcodeFindTransformerProxy : IJavaObject, IJavaPeerable
    {
        string TransformBarcodeDataProxy(string data);
    }

    /// <summary>The Java find listener that the mode's search events share: it raises them for its mode.</summary>
    internal sealed class BarcodeFindListenerImplementor(BarcodeFind sender) : Java.Lang.Object, IBarcodeFindListenerProxy
    {
        public EventHandler OnSearchStartedHandler;
        public EventHandler<BarcodeFindEventArgs> OnSearchPausedHandler;
        public EventHandler<BarcodeFindEventArgs> OnSearchStoppedHandler;
        public void OnSearchStarted() => OnSearchStartedHandler?.Invoke(sender, EventArgs.Empty);
        public void OnSearchPaused(ICollection<BarcodeFindItemProxy> foundItems) => OnSearchPausedHandler?.Invoke(sender, new(foundItems.Select(i => i.Owner).ToList()));
        public void OnSearchStopped(ICollection<BarcodeFindItemProxy> foundItems) => OnSearchStoppedHandler?.Invoke(sender, new(foundItems.Select(i => i.Owner).ToList()));
        public void OnSessionUpdated(IBarcodeFindSession session) { }

        public static bool IsEmpty(BarcodeFindListenerImplementor value) =>
            value.OnSearchStartedHandler == null && value.OnSearchPausedHandler == null && value.OnSearchStoppedHandler == null;
    }

    /// <summary>The Java find listener made for one app listener; IBarcodeFindListener declares no callbacks, so it hands none on.</summary>
    internal sealed class BarcodeFindListenerRedirector(IBarcodeFindListener listener) : Java.Lang.Object, IBarcodeFindListenerProxy
    {
        public IBarcodeFindListener Listener { get; } = listener;
        public void OnSearchStarted() { }
        public void OnSearchPaused(ICollection<BarcodeFindItemProxy> foundItems) { }
        public void OnSearchStopped(ICollection<BarcodeFindItemProxy> foundItems) { }
        public void OnSessionUpdated(IBarcodeFindSession session) { }
    }
}

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Find.Capture
{
    /// <summary>The native core's find session, mode and settings, which the Java ones wrap.</summary>
    internal sealed class NativeBarcodeFindSession : Java.Lang.Object { }
    internal sealed class NativeBarcodeFind : Java.Lang.Object { }
    internal sealed class NativeBarcodeFindSettings : Java.Lang.Object { }

    /// <summary>The native core's transformer, which the Java BarcodeFind subclasses to wrap the app's transformer.</summary>
    internal abstract class NativeBarcodeFindTransformer(System.IntPtr javaReference, JniHandleOwnership transfer) : Java.Lang.Object(javaReference, transfer)
    {
        public abstract string TransformBarcodeData(string transformBarcodeData);
    }
}

namespace Evsanix.DataCapture.Barcode.Spark.UI
{
    /// <summary>The Java SparkScanViewState enum, as the view's UI listener reports it.</summary>
    internal sealed class SparkScanViewStateProxy : Java.Lang.Enum { }
}

namespace Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android
{
    using Evsanix.DataCapture.Barcode.Spark.UI;
    using Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;

    /// <summary>The Java session of a spark scan, as spark listeners receive it.</summary>
    internal sealed class SparkScanSessionProxy : Java.Lang.Object { }

    internal interface ISparkScanListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnBarcodeScanned(SparkScanProxy sparkScan, SparkScanSessionProxy session, IFrameDataProxy data);
        void OnSessionUpdated(SparkScanProxy sparkScan, SparkScanSessionProxy session, IFrameDataProxy data);
    }

    internal interface ISparkScanViewUiListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnBarcodeCountButtonTap(SparkScanView view);
        void OnBarcodeFindButtonTap(SparkScanView view);
        void OnLabelCaptureButtonTap(SparkScanView view);
        void OnScanningModeChange(SparkScanScanningModeProxy newScanningMode);
        void OnViewStateChanged(SparkScanViewStateProxy newState);
    }
}

namespace Evsanix.DataCapture.Barcode.Data.Platform.Android
{
    /// <summary>The Java Cluster of barcodes that count views and the cluster editor pass.</summary>
    internal sealed class Cluster : Java.Lang.Object { }
}

namespace Com.Evsanix.Datacapture.Barcode.Count.Internal.Module.Capture
{
    /// <summary>The native core's status-provider callback, which the Java callback wraps.</summary>
    internal sealed class NativeBarcodeCountStatusProviderCallback : Java.Lang.Object { }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android
{
    /// <summary>The Java BarcodeArHighlight that the view's UI listener receives.</summary>
    internal interface IBarcodeArHighlightProxy : IJavaObject, IJavaPeerable { }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI
{
    using Evsanix.DataCapture.Barcode.Ar.Capture.Platform.Android;
    using Evsanix.DataCapture.Barcode.Ar.UI.Highlight.Platform.Android;
    using Evsanix.DataCapture.Barcode.Data.Platform.Android;

    internal interface IBarcodeArViewUiListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnHighlightForBarcodeTapped(BarcodeArProxy barcodeAr, BarcodeProxy barcode, IBarcodeArHighlightProxy highlight, global::Android.Views.View highlightView);
    }
}

namespace Evsanix.DataCapture.Barcode.Ar.UI.Annotations.Platform.Android
{
    using JavaQuadrilateral = Evsanix.DataCapture.Core.Common.Geometry.Platform.Android.Quadrilateral;

    public partial interface IBarcodeArAnnotationProviderProxy
    {
        /// <summary>The Java callback through which a provider hands back the annotation for a barcode.</summary>
        public interface ICallback : IJavaObject, IJavaPeerable { }
    }

    internal interface IBarcodeArAnnotationProxy : IJavaObject, IJavaPeerable
    {
        global::Android.Views.View CreateView();
        void Update(JavaQuadrilateral barcodeLocation, JavaQuadrilateral highlightViewLocation, global::Android.Views.View view);
    }
}

namespace Evsanix.DataCapture.Barcode.Pick.Data.Platform.Android
{
    using Evsanix.DataCapture.Barcode.Pick.Data;
    using Evsanix.DataCapture.Barcode.Pick.Data.Internals;
    using Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.Capture;

    /// <summary>The engine's product-provider callback: it keeps the items that the app's provider maps.</summary>
    internal sealed class BarcodePickProductProviderCallbackProxy : EngineObject<BarcodePickProductProviderCallback>, IBarcodePickProductProviderCallback
    {
        public IList<BarcodePickProductProviderCallbackItem> Data { get; private set; }
        public void OnData(IList<BarcodePickProductProviderCallbackItem> data) => Data = data;
    }

    internal interface IBarcodePickAsyncMapperProductProviderCallbackProxy : IJavaObject, IJavaPeerable
    {
        void ProductIdentifierForItems(IList<string> itemsData, BarcodePickProductProviderCallbackProxy callback);
    }

    internal interface IBarcodePickProductProviderProxy : IJavaObject, IJavaPeerable
    {
        void _productIdentifierForItems(IList<string> itemsData, BarcodePickProductProviderCallbackProxy callback);
        NativeProductProvider _productProviderImpl();
    }
}

namespace Com.Evsanix.Datacapture.Barcode.Internal.Module.Pick.Capture
{
    /// <summary>The native core's product provider, which the Java provider wraps.</summary>
    internal sealed class NativeProductProvider : Java.Lang.Object { }
}

namespace Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture
{
    /// <summary>The native core's selection strategy and type, which the Java ones wrap.</summary>
    internal sealed class NativeSelectionStrategy : Java.Lang.Object { }
    internal sealed class NativeSelectionType : Java.Lang.Object { }
}

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android
{
    using Com.Evsanix.Datacapture.Barcode.Selection.Internal.Module.Capture;

    internal interface IBarcodeSelectionStrategyProxy : IJavaObject, IJavaPeerable
    {
        NativeSelectionStrategy _selectionStrategyImpl();
        string ToJson();
    }

    internal interface IBarcodeSelectionTypeProxy : IJavaObject, IJavaPeerable
    {
        NativeSelectionType _selectionTypeImpl();
        string ToJson();
    }
}

namespace Com.Evsanix.Datacapture.Barcode.AR.UI.Annotations.Statusicon
{
    /// <summary>The Java enum of where a status-icon annotation sits on its barcode.</summary>
    internal sealed class BarcodeArStatusIconAnnotationAnchor : Java.Lang.Enum { }
}

namespace Evsanix.DataCapture.Barcode.Selection.Capture.Platform.Android
{
    using Evsanix.DataCapture.Barcode.Data.Platform.Android;
    using Evsanix.DataCapture.Core.UI.Style.Platform.Android;

    /// <summary>The Java session of a selection, as selection listeners receive it.</summary>
    internal sealed class BarcodeSelectionSessionProxy : Java.Lang.Object { }

    internal interface IBarcodeSelectionListenerProxy : IJavaObject, IJavaPeerable
    {
        void OnObservationStarted(BarcodeSelectionProxy barcodeSelection);
        void OnObservationStopped(BarcodeSelectionProxy barcodeSelection);
        void OnSelectionUpdated(BarcodeSelectionProxy barcodeSelection, BarcodeSelectionSessionProxy session, IFrameDataProxy frameData);
        void OnSessionUpdated(BarcodeSelectionProxy barcodeSelection, BarcodeSelectionSessionProxy session, IFrameDataProxy frameData);
    }

    internal interface IBarcodeSelectionBrushProviderProxy : IJavaObject, IJavaPeerable
    {
        BrushProxy BrushForBarcode(BarcodeProxy barcode);
    }
}
