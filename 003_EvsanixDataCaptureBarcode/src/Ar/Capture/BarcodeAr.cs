/*
 * Public entry point for augmented-reality barcode capture. The constructor resolves a platform
 * implementation from Container, wraps it in PlatformSafeWrapper and registers this object as its
 * owner. After that, every member forwards to the implementation, and argument checks run before
 * the call crosses over. Recommended camera settings come from a static registry shared by all
 * instances. BarcodeArEventArgs bundles the facade, session and frame data for SessionUpdated
 * handlers.
 */
using Evsanix.DataCapture.Barcode.Ar.Capture.Internals;
using Evsanix.DataCapture.Barcode.Ar.Feedback;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common;
using Evsanix.DataCapture.Core.Common.Feedback;
using Evsanix.DataCapture.Core.Data;
using Evsanix.DataCapture.Core.Source;

namespace Evsanix.DataCapture.Barcode.Ar.Capture
{
	public class BarcodeAr: IDisposable
	{
		/// <summary>
		/// Resolved from Container on the first read of RecommendedCameraSettings, then reused by
		/// every instance and every later read.
		/// </summary>
		private static readonly Lazy<IBarcodeArStatic> StaticRegistry = new(Container.Resolve<IBarcodeArStatic>);

		private readonly PlatformSafeWrapper<IBarcodeAr> native;

		internal IBarcodeAr Implementation => native.Implementation;

		public BarcodeAr(DataCaptureContext context, BarcodeArSettings settings)
		{
			// A null settings throws here, before any implementation is resolved.
			ArgumentValidation.RequireNotNull(settings, nameof(settings));
			// nameof makes the dictionary keys exactly "context" and "settings", so renaming the
			// constructor parameters changes the keys the resolver receives.
			var implementation = Container.Resolve<IBarcodeAr>(nameof(IBarcodeAr), new Dictionary<string, object> { { nameof(context), context }, { nameof(settings), settings } });
			native = new PlatformSafeWrapper<IBarcodeAr>(implementation);
			// The owner is set before the constructor returns, so the implementation holds its
			// facade before any member is used.
			native.Implementation.SetOwner(this);
		}

      /// <summary>
      /// Both accessors pass straight through; nothing is cached in this class.
      /// </summary>
      public BarcodeArFeedback Feedback {
      	get => native.Implementation.Feedback;
      	set => native.Implementation.Feedback = value;
      }

      public static CameraSettings RecommendedCameraSettings { get => StaticRegistry.Value.GetRecommendedCameraSettings(); }

      public Task ApplySettingsAsync(BarcodeArSettings settings) =>
	          	native.Implementation.ApplySettingsAsync(ArgumentValidation.RequireNotNull(settings, nameof(settings)));

	          public void AddListener(IBarcodeArListener listener)
	          	=> native.Implementation.AddListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

	          public void RemoveListener(IBarcodeArListener listener)
	          	=> native.Implementation.RemoveListener(ArgumentValidation.RequireNotNull(listener, nameof(listener)));

		/// <summary>
		/// Custom accessors store handlers on the implementation, not in a field here, so
		/// subscriptions live and die with the implementation.
		/// </summary>
		public event EventHandler<BarcodeArEventArgs>? SessionUpdated
		{
			add => native.Implementation.SessionUpdated += value;
			remove => native.Implementation.SessionUpdated -= value;
		}

		/// <summary>
		/// Releases the implementation through the wrapper's Implementation property.
		/// </summary>
		public void Dispose()
		{
			Implementation.Dispose();
		}
	}

	  /// <summary>
	  /// The constructor is internal, so only library code can create these arguments.
	  /// </summary>
	  public class BarcodeArEventArgs : EventArgs
	  {
	  	internal BarcodeArEventArgs(BarcodeAr barcodeAr, BarcodeArSession session, IFrameData frameData) {
	  		BarcodeAr = barcodeAr;
	  		Session = session;
	  		FrameData = frameData;
	  	}

	  	public BarcodeAr BarcodeAr { get; }
	  	public BarcodeArSession Session { get; }
	  	public IFrameData FrameData { get; }
	  }
}
