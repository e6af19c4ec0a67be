namespace ObdeVio.Models;

/// <summary>An item of a basket event for the ad network's app events.</summary>
public class FacebookContentItem
{
    public string id { get; set; }
    public decimal quantity { get; set; }
}

/// <summary>An app event for the ad network: its name and parameters.</summary>
public class FacebookAppEvent
{
    public string Name { get; set; }
    public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
}

/// <summary>Builds the app events that the pages send.</summary>
public static class FacebookAppEventFactory
{
    public static FacebookAppEvent CreateScreenViewEvent(string screenName) =>
        new FacebookAppEvent { Name = "screen_view", Parameters = { ["screen_name"] = screenName } };

    public static FacebookAppEvent CreateAddToCartEvent(List<FacebookContentItem> items) =>
        new FacebookAppEvent { Name = "fb_mobile_add_to_cart", Parameters = { ["fb_content"] = items } };

    public static FacebookAppEvent CreateRemoveFromCartEvent(List<FacebookContentItem> items) =>
        new FacebookAppEvent { Name = "remove_from_cart", Parameters = { ["fb_content"] = items } };

    public static FacebookAppEvent CreatePurchaseEvent(List<FacebookContentItem> items, string orderId, decimal amount, string currency) =>
        new FacebookAppEvent { Name = "fb_mobile_purchase", Parameters = { ["fb_content"] = items, ["fb_order_id"] = orderId, ["_valueToSum"] = amount, ["fb_currency"] = currency } };
}
