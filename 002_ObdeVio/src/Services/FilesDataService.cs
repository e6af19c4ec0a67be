namespace ObdeVio.Services;

/// <summary>Where the stores' map was left (RecipePreviewPage resets it on leaving).</summary>
public static class FilesDataService
{
    public static double MapPositionX { get; set; }
    public static double MapPositionY { get; set; }
}
