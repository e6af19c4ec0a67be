/*
 * Builds a square-marker dictionary, either from a named preset or from a caller-supplied marker
 * list, and wraps the platform object that does the real work. Each private constructor resolves
 * an IArucoDictionary from the container under its own registration name and passes its arguments
 * in a dictionary keyed by string. It then wraps the result and registers this object as its
 * owner. The public factories only forward to those constructors, and Dispose releases the
 * platform object.
 */
using System.Collections;
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Data
{
    public class ArucoDictionary : System.IDisposable
    {
        /// <summary>
        /// Registration names that pick which container entry builds the implementation; the preset
        /// constructor uses the first and the marker-list constructor the second.
        /// </summary>
        internal const string WithPresetRegistrar = "WithPresetRegistrar";
        internal const string WithMarkersRegistrar = "WithMarkersRegistrar";
        private readonly PlatformSafeWrapper<IArucoDictionary> native;
        /// <summary>
        /// Internal, so code elsewhere in the assembly can reach the platform object; it always
        /// reads through the readonly wrapper set once in a constructor.
        /// </summary>
        internal IArucoDictionary Implementation => this.native.Implementation;

        private ArucoDictionary(ArucoDictionaryPreset preset)
        {
            IArucoDictionary implementation = Container.Resolve<IArucoDictionary>(
                WithPresetRegistrar,
                new Dictionary<string, object>()
                {
                        { "preset",  preset }
                }
            );
            this.native = new PlatformSafeWrapper<IArucoDictionary>(implementation);
            // The owner is set right after wrapping, so the platform object is linked to this
            // wrapper before the constructor returns it to any caller.
            this.native.Implementation.SetOwner(this);
        }

        private ArucoDictionary(int markerSize, IList<ArucoMarker> markers)
        {
            // Arguments are matched by string key, so "markerSize" and "markers" are part of the
            // contract with this registration; the list is forwarded as given, with no check here
            // that each marker has markerSize.
            IArucoDictionary implementation = Container.Resolve<IArucoDictionary>(
                WithMarkersRegistrar,
                new Dictionary<string, object>()
                {
                        { "markerSize",  markerSize },
                        { "markers",  markers }
                }
            );
            this.native = new PlatformSafeWrapper<IArucoDictionary>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Create an aruco dictionary using a predefined set of markers.
        /// </summary>
        /// <param name="preset">The dictionary preset.</param>
        /// <returns>A new instance of an ArucoDictionary created from the desired preset.</returns>
        public static ArucoDictionary FromPreset(ArucoDictionaryPreset preset)
        {
            return new ArucoDictionary(preset);
        }

        /// <summary>
        /// Create an aruco dictionary using a custom set of markers. All markers
        /// are required to have a size equal to the provided marker size.
        /// </summary>
        /// <param name="markerSize">The dictionary marker size.</param>
        /// <param name="markers">The list of markers.</param>
        /// <returns>A new instance of an ArucoDictionary created with the specified list of markers.</returns>
        public static ArucoDictionary CreateWithMarkers(int markerSize, IList<ArucoMarker> markers)
        {
            return new ArucoDictionary(markerSize, markers);
        }

        public void Dispose()
        {
            // Only this dictionary's own implementation is released; ArucoMarker objects passed to
            // CreateWithMarkers are not disposed by this call.
            this.Implementation.Dispose();
        }
    }
}
