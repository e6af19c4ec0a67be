using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using Android.Runtime;
using Evsanix.DataCapture.Barcode.Count.Capture.Internals;
using Evsanix.DataCapture.Barcode.Count.Capture.List;
using Evsanix.DataCapture.Barcode.Count.Feedback;
using Evsanix.DataCapture.Barcode.Count.UI;
using Evsanix.DataCapture.Barcode.Data;
using Evsanix.DataCapture.Barcode.Batch.Data;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.Source;
using Evsanix.DataCapture.Common.Internals;
using Brush = Evsanix.DataCapture.Core.UI.Style.Brush;
using BarcodeTrackedBarcode = Evsanix.DataCapture.Barcode.Batch.Data.TrackedBarcode;
using Container = Evsanix.DataCapture.Common.Internals.Container;

namespace Evsanix.DataCapture.Barcode.Count.Capture;

/// <summary>
/// The <see cref="BarcodeCount"/> is based on scanning a fixed total amount of barcodes. 
/// </summary>
public class BarcodeCount : IDataCaptureMode, IDisposable
{
  private static readonly Lazy<IBarcodeCountStatic> StaticRegistry =
    new (Container.Resolve<IBarcodeCountStatic>);

  private readonly PlatformSafeWrapper<IBarcodeCount> native;

  internal IBarcodeCount Implementation => native.Implementation;

  private BarcodeCount(
    DataCaptureContext? dataCaptureContext,
    BarcodeCountSettings settings)
  {
    var impl = Container.Resolve<IBarcodeCount>(new Dictionary<string, object?>
    {
      { "dataCaptureContext", dataCaptureContext },
      { "settings", settings }
    });
    native = new PlatformSafeWrapper<IBarcodeCount>(impl);
    native.Implementation.SetOwner(this);
    dataCaptureContext?.SetMode(this);
  }
  
  PlatformSafeWrapper<IDataCaptureMode> IDataCaptureMode.GetPlatformSafeWrapper() => new((IDataCaptureMode)native.Implementation);
    
  #region Static methods

  /// <summary>
  /// Initialize a new instance of <see cref="BarcodeCount"/> with a provided <see cref="BarcodeCountSettings"/>
  /// and attaches it to <see cref="DataCaptureContext" />
  /// </summary>
  /// <param name="dataCaptureContext">A Data Capture Context</param>
  /// <param name="settings">The settings to configure Barcode Count</param>
  public static BarcodeCount Create(DataCaptureContext dataCaptureContext, BarcodeCountSettings settings)
  {
    return new BarcodeCount(dataCaptureContext,ArgumentValidation.RequireNotNull(settings));
  }

  /// <summary>
  /// Initialize a new instance of <see cref="BarcodeCount"/> with a provided <see cref="BarcodeCountSettings"/>
  /// </summary>
  /// <param name="settings">The settings to configure Barcode Count</param>
  public static BarcodeCount Create(BarcodeCountSettings settings)
  {
    return new BarcodeCount(null, ArgumentValidation.RequireNotNull(settings));
  }

  #endregion

  #region Public properties

  /// <summary>
  /// <inheritdoc cref="IDataCaptureMode.Context" />
  /// </summary>
  public DataCaptureContext? Context => Implementation.Context;

  /// <summary>
  /// <inheritdoc cref="BarcodeCountFeedback"/>
  /// </summary>
  public BarcodeCountFeedback Feedback
  {
    get => Implementation.Feedback;
    set => Implementation.Feedback = ArgumentValidation.RequireNotNull(value);
  }

  /// <summary>
  /// <inheritdoc cref="IDataCaptureMode.Enabled" />
  /// </summary>
  public bool Enabled
  {
    get => Implementation.Enabled;
    set => Implementation.Enabled = value;
  }

  /// <summary>
  /// Returns a new instance of CameraSettings with the recommended settings for the BarcodeCount.
  /// </summary>
  public static CameraSettings RecommendedCameraSettings => StaticRegistry.Value.GetRecommendedCameraSettings();

  #endregion
  #region Public methods

  /// <summary>
  /// Sets a new configuration of the mode. This allows for updating settings of an already
  /// registered mode without the need to re-register it to a data capture context. The method can be
  /// called at any time.
  /// </summary>
  /// <param name="settings">The new settings object to configure the mode</param>
  /// <returns>An awaitable task.</returns>
  public Task ApplySettingsAsync(BarcodeCountSettings settings)
  {
    return Implementation.ApplySettingsAsync(ArgumentValidation.RequireNotNull(settings));
  }

  /// <summary>
  /// Registers a listener to tracked barcodes events.</summary>
  /// <param name="listener">The listener that will receive events, when barcodes get tracked.</param>
  public void AddListener(IBarcodeCountListener listener)
  {
    Implementation.AddListener(ArgumentValidation.RequireNotNull(listener));
  }

  /// <summary>
  /// Unregisters a previously registered listener to tracked barcodes events.</summary>
  /// <param name="listener">The listener to unregister.</param>
  public void RemoveListener(IBarcodeCountListener listener)
  {
    Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener));
  }

  /// <summary>
  /// Resets session
  /// </summary>
  public void Reset()
  {
    Implementation.Reset();
  }

  /// <summary>
  /// Starts a scanning phase, during which any recognized barcodes will be added to the session.
  /// If called when not in "stopped" state the scanning phase is allowed to be continued.
  /// </summary>
  public void StartScanningPhase()
  {
    Implementation.StartScanningPhase();
  }

  /// <summary>
  /// Ends the scanning phase, during which no recognized barcodes will be added to the session.
  /// If it happens while a frame is being processed, the scanning phase will end after the frame is processed.
  /// </summary>
  public void EndScanningPhase()
  {
    Implementation.EndScanningPhase();
  }
  
  /// <summary>
  /// Enable list mode with the given list.
  /// </summary>
  /// <param name="list">List of barcode items.</param>
  public void SetBarcodeCountCaptureList(BarcodeCountCaptureList list)
  {
    Implementation.SetBarcodeCountCaptureList(list);
  }
  
  /// <summary>
  /// Set a list of matched barcodes data from outside the scanning session. This list is only a
  /// temporary list that is set before the scanning phase and will be removed from next scanning cycle.
  /// </summary>
  /// <param name="additionalBarcodes">The barcodes to add from outside the scanning session.</param>
  public void SetAdditionalBarcodes(IList<Barcode.Data.Barcode> additionalBarcodes)
  {
    Implementation.SetAdditionalBarcodes(additionalBarcodes);
  }
  
  /// <summary>
  /// Clears the additional Barcodes external list.
  /// </summary>
  public void ClearAdditionalBarcodes()
  {
    Implementation.ClearAdditionalBarcodes();
  }

  #endregion
  /// <summary>
  /// Emitted when a new barcode was scanned.
  /// </summary>
  public event EventHandler<BarcodeCountEventArgs> Scanned
  {
    add => Implementation.Scanned += value;
    remove => Implementation.Scanned -= value;
  }

  /// <summary>
  /// Releases the resources used by the <see cref="BarcodeCount"/>.
  /// </summary>
  public void Dispose()
  {
    Implementation.Dispose();
  }
}
