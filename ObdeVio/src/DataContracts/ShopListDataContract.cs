/*
 * Holds one list row's customer and form ids, item description, list names and pass key as
 * strings, with no parsing or checks.
 */
namespace ObdeVio.DataContracts
{
    public class ShopListDataContract
    {
        public string CustomerID { get; set; }
        public string FormID { get; set; }
        public string IFok { get; set; }
        public string ItemDescr { get; set; }
        public string ListName { get; set; }
        public string ListNameFirst { get; set; }
        public string PassKey { get; set; }
    }
}
