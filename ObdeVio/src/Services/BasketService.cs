using System.Collections.ObjectModel;
using ObdeVio.Data;
using ObdeVio.DataContracts;
using ObdeVio.ViewModels;

namespace ObdeVio.Services;

/// <summary>The server's basket calls that the log-in sheets and the item list share.</summary>
public static class BasketService
{
    /// <summary>Takes one line off the customer's basket on the server.</summary>
    public static async Task<bool> DeleteLine(ItemViewModel item)
    {
        var request = new OrdersDataContract { Itemcode = item.Itemcode, OfferId = item.OfferID, PassKey = AppConstants.PassKey, PromoId = item.Id, Token = AppConstants.token256 };
        var result = await LorvitixWebClient.Client.ExecPostCallJson(AppConstants.EshopCtrl + "DeleteEshopItemToBasket", Singleton<JSonHandler>.Instance.Serialize(request));
        return Singleton<JSonHandler>.Instance.Deserialize<bool>(result);
    }

    /// <summary>Sends the device's basket to the customer's basket on the server; true when the server took it.</summary>
    public static async Task<bool> SendDeviceBasket()
    {
        var lines = new ObservableCollection<OrdersDataContract>(AppConstants.UserBasket.Select(item => new OrdersDataContract
        {
            Itemcode = item.Itemcode, OfferId = item.OfferID, PassKey = AppConstants.PassKey, PosPrice = item.Price, PromoId = item.Id,
            Qty = item.UserQty, Token = AppConstants.token256, SaleDate = item.SaleDate, SelectedChop = item.SelectedChop,
        }));
        var status = await LorvitixWebClient.Client.ExecPostCallJsonWithResponseStatus(AppConstants.EshopCtrl + "InsertBasketFromCategories", Singleton<JSonHandler>.Instance.Serialize(lines));
        return status == "OK" || status == "Created";
    }
}
