/*
 * Describes a product to pick by its identifier and the quantity to pick.
 */
using Evsanix.DataCapture.Common.Internals;

namespace Evsanix.DataCapture.Barcode.Pick.Data.Internals;

internal interface IBarcodePickProduct : IOwnedBy<BarcodePickProduct>
{
    string Identifier { get; }
    int QuantityToPick { get; }
}
