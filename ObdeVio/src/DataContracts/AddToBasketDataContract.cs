/*
 * Built by the basket page for adds and chop updates. In an add, PosPrice holds the line total
 * (quantity × unit price) and InsertDate holds local time as "yyyy-MM-dd HH:mm".
 */
namespace ObdeVio.DataContracts
{
    /// <summary>An item put in the basket (E:AddEshopItemToBasket, E:InsertBasketFromCategories).</summary>
    public class AddToBasketDataContract
    {
        public string Token { get; set; }
        public string PassKey { get; set; }
        public string Itemcode { get; set; }
        public int PromoId { get; set; }
        public int OfferId { get; set; }
        public decimal Qty { get; set; }
        public decimal PosPrice { get; set; }
        public string SelectedChop { get; set; }
        public string InsertDate { get; set; }
    }
}
