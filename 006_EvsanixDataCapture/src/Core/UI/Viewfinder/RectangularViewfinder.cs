/*
 * Exposes a rectangle-shaped viewfinder whose platform implementation depends on the constructor
 * called. The style-only constructor and the style-plus-line-style constructor resolve
 * registrations under two different names, each receiving its arguments as a dictionary. Style and
 * line style are read-only here; colors, dimming and animation can be changed. Size changes only
 * through the Set methods, which forward their arguments unchanged.
 */
using Android.Graphics;
using Evsanix.DataCapture.Common.Internals;
using Evsanix.DataCapture.Core.Common.Geometry;
using Evsanix.DataCapture.Core.UI.Viewfinder.Internals;
using System.Collections.Generic;

namespace Evsanix.DataCapture.Core.UI.Viewfinder
{
	//
	// Summary:
	//     As a viewfinder for the RectangularViewfinder, a rectangle is displayed in the center
	//     of the Evsanix.DataCapture.Core.UI.DataCaptureView.
	public sealed class RectangularViewfinder : IViewfinder
	{
		/// <summary>
		/// These must equal the names the platform registers its factories under for the two public
		/// constructors to reach them.
		/// </summary>
		internal const string WithStyleRegistrar = "WithStyleRegistrar";
		internal const string WithStyleAndLineStyleRegistrar = "WithStyleAndLineStyleRegistrar";

		readonly PlatformSafeWrapper<IRectangularViewfinder> native;

		internal IRectangularViewfinder Implementation => native.Implementation;
		
		internal RectangularViewfinder(
			IRectangularViewfinder implementation
		)
		{
			this.native = new PlatformSafeWrapper<IRectangularViewfinder>(
				implementation.RequireNotNull(nameof(implementation))
			);

			this.native.Implementation.SetOwner(this);
		}

		PlatformSafeWrapper<IViewfinder> IViewfinder.GetPlatformSafeWrapper()
		{
			// Each call creates a fresh wrapper around the same implementation.
			return new PlatformSafeWrapper<IViewfinder>(native.Implementation);
		}

		//
		// Summary:
		//     Initializes a new instance of the Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinder
		//     class.
		//
		// Parameters:
		//   style:
		//     One of the pre-defined styles.
		public RectangularViewfinder(
			RectangularViewfinderStyle style
		)
		{
			// Keys here are matched by exact, case-sensitive string against what the factory reads
			// through ParameterDictionary.
			var implementation = Container.Resolve<IRectangularViewfinder>(WithStyleRegistrar, new Dictionary<string, object>()
			{
				{ "style", style },
			});

			this.native = new PlatformSafeWrapper<IRectangularViewfinder>(implementation);

			this.native.Implementation.SetOwner(this);
		}
		
		//
		// Summary:
		//     Initializes a new instance of the Evsanix.DataCapture.Core.UI.Viewfinder.RectangularViewfinder
		//     class.
		//
		// Parameters:
		//   style:
		//     One of the pre-defined styles.
		//
		//   lineStyle:
		//     One of the pre-defined line styles.
		public RectangularViewfinder(
			RectangularViewfinderStyle style,
			RectangularViewfinderLineStyle lineStyle
		)
		{
			var implementation = Container.Resolve<IRectangularViewfinder>(WithStyleAndLineStyleRegistrar, new Dictionary<string, object>()
			{
				{ "style", style },
				{ "lineStyle", lineStyle },
			});

			this.native = new PlatformSafeWrapper<IRectangularViewfinder>(implementation);

			this.native.Implementation.SetOwner(this);
		}

		//
		// Summary:
		//     The style of the rectangular viewfinder.
		public RectangularViewfinderStyle Style => this.Implementation.Style;

		//
		// Summary:
		//     The line style of the rectangular viewfinder.
		public RectangularViewfinderLineStyle LineStyle => this.Implementation.LineStyle;
		
		//
		// Summary:
		//     The color of the rectangular viewfinder.
		public Color Color
		{
			// Colors and their disabled variants are held only by the implementation; this class
			// adds no defaults or checks.
			get => this.Implementation.Color;
			
			set => this.Implementation.Color = value;
		}

		//
		// Summary:
		//     The color of the rectangular viewfinder when disabled.
		public Color DisabledColor
		{
			get => this.Implementation.DisabledColor;

			set => this.Implementation.DisabledColor = value;
		}

		//
		// Summary:
		//     The dimming of the area outside of the rectangular viewfinder.
		public float Dimming
		{
			// Dimming is a plain float with no range check in this class, so any value, including
			// a negative one, reaches the implementation.
			get => this.Implementation.Dimming;

			set => this.Implementation.Dimming = value;
		}

		//
		// Summary:
		//     The dimming of the area outside of the rectangular viewfinder when disabled.
		public float DisabledDimming
		{
			get => this.Implementation.DisabledDimming;

			set => this.Implementation.DisabledDimming = value;
		}
		
		//
		// Summary:
		//     The animation for the rectangular viewfinder. Set to null if the viewfinder should
		//     not be animated
		public RectangularViewfinderAnimation Animation
		{
			// Null is forwarded as is to mean no animation. The assigned object is not disposed by
			// this class's Dispose.
			get => this.Implementation.Animation;

			set => this.Implementation.Animation = value;
		}

		//
		// Summary:
		//     The size of the viewfinder
		public SizeWithUnitAndAspect SizeWithUnitAndAspect => this.Implementation.SizeWithUnitAndAspect;
		
		//
		// Summary:
		//     Sets the width and height of the rectangular viewfinder.
		public void SetSize(
			SizeWithUnit size
		)
		{
			this.Implementation.SetSize(size);
		}

		//
		// Summary:
		//     Sets the width and aspect ratio of the rectangular viewfinder.
		//
		// Remarks:
		//     Width can be specified both in FractionOfDimension and DipValue, depending on the
		//     value of MeasureUnit.
		public void SetWidthAndAspectRatio(FloatWithUnit width, float heightToWidthAspectRatio)
		{
			// Going by its name, the ratio is height over width: 0.5 with a 200 dip width asks for
			// a 100 dip tall rectangle. The width's unit decides whether it is in dip or a
			// fraction.
			this.Implementation.SetWidthAndAspectRatio(width, heightToWidthAspectRatio);
		}

		//
		// Summary:
		//     Sets the height and aspect ratio of the rectangular viewfinder.
		//
		// Remarks:
		//     Height can be specified both in FractionOfDimension and DipValue, depending on
		//     the value of MeasureUnit.
		//
		//     Width is calculated by aspect ratio.
		public void SetHeightAndAspectRatio(FloatWithUnit height, float widthToHeightAspectRatio)
		{
			// The inverse case: a widthToHeightAspectRatio of 2 with a height of 0.25 fraction
			// asks for a width twice that height.
			this.Implementation.SetHeightAndAspectRatio(height, widthToHeightAspectRatio);
		}

		public void SetShorterDimensionAndAspectRatio(float fraction, float aspectRatio)
		{
			// Takes a bare fraction with no unit object, unlike the other Set methods.
			this.Implementation.SetShorterDimensionAndAspectRatio(fraction, aspectRatio);
		}

		public void Dispose()
		{
			// Disposal goes through Implementation, so it also applies the platform check.
			this.Implementation.Dispose();
		}
	}
}
