namespace ObdeVio.Models;

/// <summary>A banner of the home page carousels (E:ShowHomePageCarouselFirstPart/SecondPart).</summary>
public class CarouselItem : System.ComponentModel.INotifyPropertyChanged
{
    public int Id { get; set; }
    public string ItemLink { get; set; }
    public string ItemLinkS { get; set; }
    public string ItemOpenLink { get; set; }
    public string ItemTitle { get; set; }
    public bool IfOkFromService { get; set; }
    public string ServiceResponse { get; set; }
    bool carouselLoading;
    /// <summary>True while the banner's tap is being opened (its template shows a loading overlay).</summary>
    public bool CarouselLoading { get => carouselLoading; set { carouselLoading = value; PropertyChanged?.Invoke(this, new(nameof(CarouselLoading))); } }
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
}
