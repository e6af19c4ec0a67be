using System.Collections.ObjectModel;
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.Models;

/// <summary>The e-shop customer of the session (E:GetCustomerSynch), with the delivery addresses made from it; kept in Preferences as JSON.</summary>
public class EshopProfile
{
    public string CustomerID { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
    public string Telephone { get; set; }
    public string MobilePhone { get; set; }
    public string EMail { get; set; }
    public string Pin { get; set; }
    public string Status { get; set; }
    public string IFPointOut { get; set; }
    public string BririLorPinStatus { get; set; }
    public string DOY { get; set; }
    public bool IfTermsAccepted { get; set; }
    public string LifeCard { get; set; }
    public ObservableCollection<Address> Adresses { get; set; } = new ObservableCollection<Address>();
}
