namespace ObdeVio.Models;

/// <summary>An offer listed by LorvitixOffersPage (L:GetOffers): an item on offer, its offer and prices.</summary>
public class OfferItem
{
	public string Itemcode { get; set; }
	public string ItemDescr { get; set; }
	public string OfferDescr { get; set; }
	public string Discount { get; set; }
	public decimal StartPrice { get; set; }
	public decimal PosPrice { get; set; }
}

/// <summary>A TV spot offer listed by LorvitixOffersPage.</summary>
public class TvSpotOffer
{
}
