/*
 * Settings for a single symbology, the type returned by
 * BarcodeCaptureSettings.GetSymbologySettings. Each property and method forwards to an
 * implementation that must be non-null and is given this object as owner. String arguments and the
 * symbol-count collection are checked for null before forwarding.
 */
using System;
using System.Collections.Generic;

using static Evsanix.DataCapture.Common.Internals.ArgumentValidation;

using Evsanix.DataCapture.Barcode.Data;

namespace Evsanix.DataCapture.Barcode.Capture
{
    public class SymbologySettings : IDisposable
    {
        internal ISymbologySettings Implementation { get; private set; }

        internal SymbologySettings(ISymbologySettings implementation)
        {
            Implementation = RequireNotNull(implementation);
            Implementation.Owner = this;
        }

        public Symbology Symbology { get { return Implementation.Symbology; } }

        public bool Enabled { get { return Implementation.Enabled; } set { Implementation.Enabled = value; } }

        public bool ColorInvertedEnabled { get { return Implementation.ColorInvertedEnabled; } set { Implementation.ColorInvertedEnabled = value; } }

        public Checksum Checksums { get { return Implementation.Checksums; } set { Implementation.Checksums = value; } }
        
        /// <summary>
        /// There is no setter; extensions are switched one at a time with SetExtensionEnabled.
        /// </summary>
        public ICollection<string> EnabledExtensions { get { return Implementation.EnabledExtensions; } }

        public ICollection<short> ActiveSymbolCounts
        {
            get
            {
                return Implementation.ActiveSymbolCounts;
            }
            set
            {
                // A null collection throws, with the property name in the error; an empty
                // collection is forwarded unchanged.
                Implementation.ActiveSymbolCounts = RequireNotNull(value, nameof(ActiveSymbolCounts));
            }
        }
        /// <summary>
        /// The extension name must be non-null; the flag is forwarded as given.
        /// </summary>
        public void SetExtensionEnabled(string extension, bool enabled)
        {
            Implementation.SetExtensionEnabled(RequireNotNull(extension), enabled);
        }
        public bool IsExtensionEnabled(string extension)
        {
            return Implementation.IsExtensionEnabled(RequireNotNull(extension));
        }

        /// <summary>
        /// Forwards disposal to the wrapped implementation.
        /// </summary>
        public void Dispose()
        {
            Implementation.Dispose();
        }
    }
}
