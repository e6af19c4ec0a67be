/*
 * Receives native view callbacks and re-raises three of them as .NET events. The sender of each
 * event is the view given at construction, not the view the callback passes in. Label-capture taps
 * and scanning-mode changes are accepted and dropped.
 */
using Evsanix.DataCapture.Barcode.Spark.Capture.Platform.Android;
using Evsanix.DataCapture.Barcode.Extensions.Android;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Spark.UI.Platform.Android;
using EventHandler = System.EventHandler;

internal class SparkScanViewUiListenerImplementor : Java.Lang.Object, ISparkScanViewUiListenerProxy
{
    private readonly SparkScanView sender;

    public SparkScanViewUiListenerImplementor(SparkScanView sender)
    {
        // Rejecting null here means every raised event has a non-null sender.
        this.sender = ArgumentValidation.RequireNotNull(sender, nameof(sender));
    }
    
    public System.EventHandler<SparkScanViewEventArgs>? OnBarcodeCountButtonTapHandler;

    public void OnBarcodeCountButtonTap(SparkScanView view)
    {
        OnBarcodeCountButtonTapHandler?.Invoke(sender, new SparkScanViewEventArgs(view));
    }
    
    public System.EventHandler<SparkScanViewEventArgs>? OnBarcodeFindButtonTapHandler;

    public void OnBarcodeFindButtonTap(SparkScanView view)
    {
        OnBarcodeFindButtonTapHandler?.Invoke(sender, new SparkScanViewEventArgs(view));
    }

    public void OnLabelCaptureButtonTap(SparkScanView view)
    {
        // No-op
    }

    public void OnScanningModeChange(SparkScanScanningModeProxy newScanningMode)
    {
        // No-op
    }

    public System.EventHandler<SparkScanViewStateEventArgs>? OnViewStateChangedHandler;

    /// <summary>
    /// The state is converted and the event args are built only when a handler is attached, because
    /// the null-conditional call skips evaluating its arguments.
    /// </summary>
    public void OnViewStateChanged(SparkScanViewStateProxy newState)
    {
        OnViewStateChangedHandler?.Invoke(sender, new SparkScanViewStateEventArgs(newState.FromNative()));
    }

    /// <summary>
    /// True only when all three handlers are null. The argument is dereferenced without a null
    /// check, so passing null throws.
    /// </summary>
    public static bool IsEmpty(SparkScanViewUiListenerImplementor value)
    {
        return value.OnBarcodeCountButtonTapHandler == null
               && value.OnBarcodeFindButtonTapHandler == null
               && value.OnViewStateChangedHandler == null;
    }
}
