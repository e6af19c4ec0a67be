using ObdeVio.ViewModels;

namespace ObdeVio.EshopViews;

/// <summary>OTPVerificationPage's state: busy while the code is checked.</summary>
public class OTPVerificationViewModel : BaseViewModel
{
}
