/*
 * A plain request bag. IsWebSearch is its only non-string member; the other six members are
 * strings, so any left unset stays null.
 */
namespace ObdeVio.DataContracts
{
    /// <summary>Asks for the items recommended with an item (P:GetProductRecommendations).</summary>
    public class GetRecommendedItemDataContract
    {
        public string Token { get; set; }
        public string Itemcode { get; set; }
        public string Lang { get; set; }
        public string CardNo { get; set; }
        public string Customer_id { get; set; }
        public string UserID { get; set; }
        public bool IsWebSearch { get; set; }
    }
}
