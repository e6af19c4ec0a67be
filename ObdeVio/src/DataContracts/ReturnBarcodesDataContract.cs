/*
 * Carries an item's code, description, barcode and weight value, all as plain strings.
 */
namespace ObdeVio.DataContracts
{
    public class ReturnBarcodesDataContract
    {
        public string IfWeight { get; set; }
        public string ItemDescr { get; set; }
        public string Itemcode { get; set; }
        public string barcode { get; set; }
    }
}
