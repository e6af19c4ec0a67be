/*
 * Describes one symbology and can list all supported ones, backed by a platform
 * ISymbologyDescription. An instance is built in three ways: from an identifier string or from a
 * Symbology value, each resolved from the container under its own registration name, or around an
 * implementation that assembly code already holds. Every constructor wraps the implementation and
 * sets this object as its owner, and all properties read through it. Listing goes through a
 * separate static registry that is resolved once and shared by all calls.
 */
using System;
using System.Collections.Generic;

using Evsanix.DataCapture.Barcode.Data.Internals;
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Data
{
    public class SymbologyDescription : IDisposable
    {
        /// <summary>
        /// Resolved on the first call to All, not when the type loads; Lazy in its default mode
        /// runs the resolve once even if several threads call All together, and later calls reuse
        /// the same registry.
        /// </summary>
        private static readonly Lazy<ISymbologyDescriptionStatic> StaticRegistry =
            new Lazy<ISymbologyDescriptionStatic>(Container.Resolve<ISymbologyDescriptionStatic>);

        private readonly PlatformSafeWrapper<ISymbologyDescription> native;

        /// <summary>
        /// Registration names that choose between the identifier and symbology constructors; each
        /// passes its single argument under the key "identifier" or "symbology".
        /// </summary>
        internal const string WithSymbologyRegistrar = "WithSymbologyRegistrar";
        internal const string WithIdentifierRegistrar = "WithIdentifierRegistrar";

        private ISymbologyDescription Implementation => this.native.Implementation;

        private SymbologyDescription(string identifier)
        {
            ISymbologyDescription implementation = Container.Resolve<ISymbologyDescription>(WithIdentifierRegistrar,
                new Dictionary<string, object>
                {
                    {"identifier", identifier}
                });
            this.native = new PlatformSafeWrapper<ISymbologyDescription>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Wraps a description created elsewhere instead of resolving a new one; null is rejected,
        /// so a missing object fails at construction.
        /// </summary>
        internal SymbologyDescription(ISymbologyDescription implementation)
        {
            ArgumentValidation.RequireNotNull(implementation, nameof(implementation));

            this.native = new PlatformSafeWrapper<ISymbologyDescription>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        public SymbologyDescription(Symbology symbology)
        {
            ISymbologyDescription implementation = Container.Resolve<ISymbologyDescription>(WithSymbologyRegistrar,
                new Dictionary<string, object>
                {
                    {"symbology", symbology}
                });
            this.native = new PlatformSafeWrapper<ISymbologyDescription>(implementation);
            this.native.Implementation.SetOwner(this);
        }

        /// <summary>
        /// Return a description of a symbology identified by its given identifier.
        /// </summary>
        /// <remarks>
        /// This will return a <see cref="SymbologyDescription"/> with a <see cref="Symbology"/>
        /// of <see cref="Symbology.Unknown"/> if the identifier provided is not a valid identifier.
        /// </remarks>
        /// <param name="identifier">A symbology identifier (one of <see cref="Symbology"/>).</param>
        /// <returns>A new symbology description for the symbology identified by the given identifier.</returns>
        public static SymbologyDescription ForIdentifier(string identifier)
        {
            // RequireNotNull returns the value it checked, so a null identifier throws before the
            // container is asked, while a non-null string is passed on unchanged.
            return new SymbologyDescription(ArgumentValidation.RequireNotNull(identifier, nameof(identifier)));
        }

        /// <summary>
        /// A list containing the <see cref="SymbologyDescription"/> for all supported symbologies, as given
        /// by the constant values for <see cref="Symbology"/> enum.
        /// </summary>
        /// <returns>The collection of descriptions.</returns>
        public static System.Collections.Generic.ICollection<SymbologyDescription> All() =>
            StaticRegistry.Value.GetAll();

        /// <summary>
        /// The identifier of the symbology this symbology description describes.
        /// </summary>
        public string Identifier => Implementation.Identifier;

        /// <summary>
        /// The name of the symbology in a human readable format that can be displayed to the user.
        /// </summary>
        /// <remarks>
        /// This is a convenience method. The same string can be looked up using the string table
        /// provided with the sample and replaceable by the user to support their own languages.
        /// </remarks>
        public string ReadableName => Implementation.ReadableName;

        /// <summary>
        /// The availability of the symbology based on the sdk license.
        /// </summary>
        public bool Available => Implementation.IsAvailable;

        /// <summary>
        /// Whether the symbology is a color inverted symbology (for example an inverted QR code).
        /// </summary>
        public bool ColorInvertible => Implementation.IsColorInvertible;

        /// <summary>
        /// Range is a struct read fresh from the platform object on each access, so a stored copy
        /// does not follow later changes there.
        /// </summary>
        public Range ActiveSymbolCountRange => Implementation.ActiveSymbolCountRange;

        public Range DefaultSymbolCountRange => Implementation.DefaultSymbolCountRange;

        public ICollection<string> SupportedExtensions => Implementation.SupportedExtensions;

        /// <summary> The corresponding Symbology value.</summary>
        public Symbology Symbology => Implementation.Symbology;

        /// <summary>
        /// Releases the platform object behind this description and nothing else.
        /// </summary>
        public void Dispose()
        {
            this.Implementation.Dispose();
        }
    }
}
