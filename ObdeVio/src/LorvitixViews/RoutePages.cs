namespace ObdeVio.LorvitixViews;

// Routes.cs registers these two routes; nothing in the app navigates to them, so they are the plainest pages.

/// <summary>The coupons seen through the camera (route LorvitixARCouponsPage).</summary>
public class LorvitixARCouponsPage : ContentPage
{
    public LorvitixARCouponsPage() => Title = "Κουπόνια";
}

/// <summary>The offers of the TV spots (route LorvitixTvSpotOffersPage).</summary>
public class LorvitixTvSpotOffersPage : ContentPage
{
    public LorvitixTvSpotOffersPage() => Title = "Προσφορές TV";
}
