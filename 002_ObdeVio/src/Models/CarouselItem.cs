namespace ObdeVio.Models;

/// <summary>A banner of the home page carousels (E:ShowHomePageCarouselFirstPart/SecondPart).</summary>
public class CarouselItem
{
    public int Id { get; set; }
    public string ItemLink { get; set; }
    public string ItemLinkS { get; set; }
    public string ItemOpenLink { get; set; }
    public string ItemTitle { get; set; }
    public bool IfOkFromService { get; set; }
    public string ServiceResponse { get; set; }
}
