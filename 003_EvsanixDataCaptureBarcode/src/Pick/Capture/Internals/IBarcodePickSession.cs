/*
 * Exposes a pick session's tracked and added item data strings as two collections.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Capture.Internals;

public interface IBarcodePickSession : IOwnedBy<BarcodePickSession>
{
    ICollection<string> TrackedItems { get; }
    ICollection<string> AddedItems { get; }
}
