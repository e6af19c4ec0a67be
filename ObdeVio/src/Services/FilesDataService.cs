namespace ObdeVio.Services;

/// <summary>A map position kept between pages; RecipePreviewPage resets it when it is left.</summary>
public static class FilesDataService
{
    public static double MapPositionX { get; set; }
    public static double MapPositionY { get; set; }
}
