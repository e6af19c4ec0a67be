/*
 * Builds an EshopProfile by copying the customer record's identity, contact, PIN and status fields
 * one to one. It then adds up to four delivery addresses in SID order 0, 2, 3, 4, each only when
 * its source field is non-empty.
 */
using ObdeVio.DataContractsEshop;
using ObdeVio.Models;
using ObdeVio.ViewModelsEshop;

namespace ObdeVio.DataConverters;

/// <summary>Turns the server's customer record (E:GetCustomerSynch) into the session's e-shop profile and its delivery addresses.</summary>
public static class DataTypeConverter
{
    public static EshopProfile EshopProfileConverter(EshopBririLorDataContract customer)
    {
        var profile = new EshopProfile
        {
            CustomerID = customer.CustomerID,
            FirstName = customer.FirstName,
            LastName = customer.LastName,
            Telephone = customer.Telephone,
            MobilePhone = customer.MobilePhone,
            EMail = customer.EMail,
            Pin = customer.Pin,
            Status = customer.Status,
            IFPointOut = customer.IFPointOut,
            BririLorPinStatus = customer.BririLorPinStatus,
            DOY = customer.DOY,
            IfTermsAccepted = customer.IfTermsAccepted,
            LifeCard = customer.LifeCard,
        };
        // SID 0 is the billing address, 2 and 3 the others, 4 the invoice (bulk) address.
        if (!string.IsNullOrEmpty(customer.Address))
            profile.Adresses.Add(new Address { SID = 0, SAddress = customer.Address + " " + customer.AddressNo, Description = customer.City, StoreId = customer.Area });
        // The presence test and the address text use different fields: Address2 decides whether
        // SID 2 exists, but its text is Address2Descr. The billing address instead joins Address
        // and AddressNo, so "Odos" and "12" give "Odos 12".
        if (!string.IsNullOrEmpty(customer.Address2))
            profile.Adresses.Add(new Address { SID = 2, SAddress = customer.Address2Descr, Description = customer.City2, StoreId = customer.Area2 });
        if (!string.IsNullOrEmpty(customer.Address3))
            profile.Adresses.Add(new Address { SID = 3, SAddress = customer.Address3Descr, Description = customer.City3, StoreId = customer.Area3 });
        // A non-empty Afm adds the invoice address, marked IfBulk and taking bulk_City and
        // bulk_Area.
        if (!string.IsNullOrEmpty(customer.Afm))
            profile.Adresses.Add(new Address { SID = 4, SAddress = customer.AfmDescr, Description = customer.bulk_City, StoreId = customer.bulk_Area, IfBulk = true });
        return profile;
    }
}
