namespace ObdeVio.Models;

/// <summary>An offer listed by LorvitixOffersPage.</summary>
public class OfferItem
{
}

/// <summary>A TV spot offer listed by LorvitixOffersPage.</summary>
public class TvSpotOffer
{
}
