namespace ObdeVio.ViewModels;

/// <summary>A promo caption of the home page (E:GetHomePagePromoCaption).</summary>
public class CaptionViewModel : BaseViewModel
{
    public int ID { get; set; }
    public string Title { get; set; }
}
