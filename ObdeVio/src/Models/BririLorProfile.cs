/*
 * Holds the loyalty card holder's details as bindable properties. The card, contact and points
 * properties raise PropertyChanged through the base view model only when the new value differs.
 * The address, phone and offer-consent properties are plain auto-properties that raise nothing, so
 * a bound view won't refresh when they alone change.
 */
using ObdeVio.ViewModels;

namespace ObdeVio.Models;

/// <summary>The loyalty card holder of the session: the card's customer, PIN, points and e-voucher; kept in SecureStorage as JSON and bound by BririLorPage.</summary>
public class BririLorProfile : BaseViewModel
{
    // The start pads the card number before anyone has logged in, so it and the PIN start empty.
    string customerID = "", pin = "";
    /// <summary>
    /// Every points figure except CurrentPoints is kept as a string, so a caller needing arithmetic
    /// must parse it. All of these start as null.
    /// </summary>
    string firstName, lastName, email, eVoucher, neededPoints, maxPoints, stepPoints, customerPoint, counterPrize, custPrize, dravolioUpdated;
    bool isCustomerEnable, hasVoucher;
    /// <summary>
    /// The only numeric points value; it starts at 0, so a binding shows 0 before anything is
    /// loaded.
    /// </summary>
    int currentPoints;

    /// <summary>
    /// Each setter compares before raising. Assigning "A" when FirstName already holds "A" raises
    /// nothing, which keeps repeated loads of the same profile from redrawing bound views.
    /// </summary>
    public string FirstName { get => firstName; set { if (firstName != value) { firstName = value; OnPropertyChanged(); } } }
    public string LastName { get => lastName; set { if (lastName != value) { lastName = value; OnPropertyChanged(); } } }
    public string CustomerID { get => customerID; set { if (customerID != value) { customerID = value; OnPropertyChanged(); } } }
    public string Email { get => email; set { if (email != value) { email = value; OnPropertyChanged(); } } }
    public string Pin { get => pin; set { if (pin != value) { pin = value; OnPropertyChanged(); } } }
    /// <summary>
    /// Address through IfCustomerSales raise no change notice, so a view bound to them keeps
    /// showing the old value until the whole binding context is replaced.
    /// </summary>
    public string Address { get; set; }
    public string AddressNo { get; set; }
    public string Mobile { get; set; }
    public string Phone { get; set; }
    public string Area { get; set; }
    public string City { get; set; }
    public string Zip { get; set; }
    public bool IfOffers { get; set; }
    public bool IfSpecialOffers { get; set; }
    public bool IfMarketSearch { get; set; }
    public bool IfCustomerSales { get; set; }
    public string EVoucher { get => eVoucher; set { if (eVoucher != value) { eVoucher = value; OnPropertyChanged(); } } }
    public bool IsCustomerEnable { get => isCustomerEnable; set { if (isCustomerEnable != value) { isCustomerEnable = value; OnPropertyChanged(); } } }
    public bool HasVoucher { get => hasVoucher; set { if (hasVoucher != value) { hasVoucher = value; OnPropertyChanged(); } } }
    public int CurrentPoints { get => currentPoints; set { if (currentPoints != value) { currentPoints = value; OnPropertyChanged(); } } }
    public string NeededPoints { get => neededPoints; set { if (neededPoints != value) { neededPoints = value; OnPropertyChanged(); } } }
    public string MaxPoints { get => maxPoints; set { if (maxPoints != value) { maxPoints = value; OnPropertyChanged(); } } }
    public string StepPoints { get => stepPoints; set { if (stepPoints != value) { stepPoints = value; OnPropertyChanged(); } } }
    public string CustomerPoint { get => customerPoint; set { if (customerPoint != value) { customerPoint = value; OnPropertyChanged(); } } }
    public string CounterPrize { get => counterPrize; set { if (counterPrize != value) { counterPrize = value; OnPropertyChanged(); } } }
    public string CustPrize { get => custPrize; set { if (custPrize != value) { custPrize = value; OnPropertyChanged(); } } }
    public string DravolioUpdated { get => dravolioUpdated; set { if (dravolioUpdated != value) { dravolioUpdated = value; OnPropertyChanged(); } } }
}
