/*
 * Provides the public camera preview view as a thin facade over a platform IDataCaptureView
 * resolved from Container. Construction sends the context and a frame argument to the registration
 * named after IDataCaptureView, wraps the result in PlatformSafeWrapper and makes this object its
 * owner. Every property, event, overlay, listener, control and mapping call then forwards through
 * the wrapper, so each one throws PlatformNotSupportedException off Android. The implicit
 * conversion lets the facade be used where an Android View is expected.
 */
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Capture;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Control;
using Evsanix.DataCapture.Core.UI.Gestures;
using Evsanix.DataCapture.Core.UI.Internals;
using Evsanix.DataCapture.Core.UI.Orientation;
using Evsanix.DataCapture.Core.UI.Overlay;
using System;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Core.UI
{
	//
	// Summary:
	//     A view to display the camera preview and retrieve events about the size and configuration
	//     changes. By using the view, the user can adjust the current zoom level and focus,
	//     tap to focus and interact with other gesture-based UI.
	//
	// Remarks:
	//     You can (optionally) connect the view to a DataCaptureContext. This will display
	//     the camera preview, it will enable the default tap-to-focus and pinch to zoom gestures
	//     and it enables rendering for overlays.
	//
	//     In order to perform processing, the DataCaptureContext will receive the camera
	//     frames from the platform's camera API and perform (if configured) image quality
	//     estimation, focus handling and perform zoom gestures, if enabled. It will also enqueue
	//     the frames for processing by the DataCaptureContext's registered frame source. The
	//     frame source is usually a Camera unless the DataCaptureContext is self-managed.
	//
	//     If an Android fragment is used to lifecycle manage the DataCaptureView, please
	//     refer to Evsanix.DataCapture.Android.Core.UI.DataCaptureFragment or is used.
	//
	//     Please refer to the documentation for any additional requirements for the view to
	//     function correctly during start-up and configuration.
	public sealed class DataCaptureView : IDisposable
	{
		readonly PlatformSafeWrapper<IDataCaptureView> native;

		internal IDataCaptureView Implementation => native.Implementation;

		/// <summary>
		/// The constructor is private, so Create is the only entry point. It always passes a null
		/// frame, which GetRequiredParameter would reject with InvalidOperationException and
		/// GetParameter would return as null.
		/// </summary>
		DataCaptureView(
			DataCaptureContext dataCaptureContext,
			object frame = null
		)
		{
			var implementation = Container.Resolve<IDataCaptureView>(nameof(IDataCaptureView), new Dictionary<string, object>
			{
				{ "dataCaptureContext", dataCaptureContext },
				{ "frame", frame },
			});

			this.native = new PlatformSafeWrapper<IDataCaptureView>(implementation);

			// The owner is set through Implementation after wrapping, so an unsupported platform
			// fails here at construction instead of at first use.
			this.native.Implementation.SetOwner(this);
		}

		/// <summary>
		/// This works only when the implementation itself derives from Android.Views.View. The cast
		/// returns that same native object each time, not a copy.
		/// </summary>
		public static implicit operator Android.Views.View(DataCaptureView view)
		{
			if (view == null)
			{
				throw new ArgumentNullException(nameof(view));
			}

			// Try to cast the implementation to the expected type
			var nativeView = view.native.Implementation as Android.Views.View;
			
			// An implementation of another type is treated as an error rather than a null result,
			// so layout code never receives a null view.
			if (nativeView == null)
			{
				throw new InvalidOperationException(
					$"The underlying implementation ({view.native.Implementation?.GetType()?.Name ?? "null"}) " +
					$"is not compatible with the expected native View type ({typeof(Android.Views.View).FullName}). " +
					$"This may indicate a platform configuration issue.");
			}

			return nativeView;
		}

		//
		// Summary:
		//     Initializes DataCaptureView for DataCaptureContext.
		//
		// Parameters:
		//   dataCaptureContext:
		//     The context which contains the processing control.
		public static DataCaptureView Create(
			DataCaptureContext dataCaptureContext
		) => new DataCaptureView(dataCaptureContext);

		public DataCaptureContext DataCaptureContext
		{
			// Properties hold no state in this class: each get and set goes straight to the
			// implementation, which owns the values and any validation.
			get => native.Implementation.DataCaptureContext;

			set => native.Implementation.DataCaptureContext = value;
		}

		public PointWithUnit PointOfInterest
		{
			get => native.Implementation.PointOfInterest;

			set => native.Implementation.PointOfInterest = value;
		}
		
		public MarginsWithUnit ScanAreaMargins
		{
			get => native.Implementation.ScanAreaMargins;

			set => native.Implementation.ScanAreaMargins = value;
		}

		public PointWithUnit LogoOffset
		{
			get => native.Implementation.LogoOffset;

			set => native.Implementation.LogoOffset = value;
		}
	
		public Anchor LogoAnchor
		{
			get => native.Implementation.LogoAnchor;

			set => native.Implementation.LogoAnchor = value;
		}

		public LogoStyle LogoStyle
		{
			get => native.Implementation.LogoStyle;

			set => native.Implementation.LogoStyle = value;
		}

		public IFocusGesture FocusGesture 
		{ 
			get => native.Implementation.FocusGesture; 

			set => native.Implementation.FocusGesture = value; 
		}
		
		public IZoomGesture ZoomGesture
		{
			get => native.Implementation.ZoomGesture;

			set => native.Implementation.ZoomGesture = value;
		}

		public event EventHandler<DataCaptureViewEventArgs> SizeChanged
		{
			// Handlers attach to the implementation's event directly, so removal needs the same
			// delegate instance, and the implementation decides when the event fires and with what
			// arguments.
			add => native.Implementation.SizeChanged += value;
			remove => native.Implementation.SizeChanged -= value;
		}

		public void AddOverlay(IDataCaptureOverlay overlay)
		{
			// Overlays, listeners and controls are passed through unchanged, leaving duplicate or
			// null handling to the implementation.
			native.Implementation.AddOverlay(overlay);
		}

		public void RemoveOverlay(IDataCaptureOverlay overlay)
		{
			native.Implementation.RemoveOverlay(overlay);
		}

		public void AddListener(IDataCaptureViewListener listener)
		{
			native.Implementation.AddListener(listener);
		}

		public void RemoveListener(IDataCaptureViewListener listener)
		{
			native.Implementation.RemoveListener(listener);
		}

		public void AddControl(IControl control)
		{
			native.Implementation.AddControl(control);
		}

		public void RemoveControl(IControl control)
		{
			native.Implementation.RemoveControl(control);
		}

		public Point MapFramePointToView(Point point)
		{
			// The mapping is computed entirely by the implementation; nothing here adjusts the
			// point or the quadrilateral.
			return native.Implementation.MapFramePointToView(point);
		}

		public Quadrilateral MapFrameQuadrilateralToView(Quadrilateral quadrilateral)
		{
			return native.Implementation.MapFrameQuadrilateralToView(quadrilateral);
		}

		public void SetProperty(
			string name,
			object value
		)
		{
			// Forwards an untyped name and value to the implementation.
			native.Implementation.SetProperty(name, value);
		}

		public void Dispose()
		{
			// Only the null check is made before disposing, so Implementation still applies the
			// platform check and can throw when unsupported.
			if (native.HasValue)
			{
				native.Implementation.Dispose();
			}
		}
	}

	//
	// Summary:
	//     Event arguments passed to DataCaptureViewListener when a property changes. Contains
	//     information about what property was changed and the new value.
	public class DataCaptureViewEventArgs : EventArgs
	{
		public Size Size { get; }

		public Orientation.Orientation ScreenOrientation { get; }

		public DataCaptureViewEventArgs(
			Size size, 
			Orientation.Orientation screenOrientation
		)
		{
			// Size and orientation are set once here and are read-only afterwards.
			this.Size = size;
			this.ScreenOrientation = screenOrientation;
		}
	}
}
