namespace ObdeVio.CustomControls;

/// <summary>A view that closes by fading out (the stores page's store display).</summary>
public class AnimationView : ContentView
{
    public async Task CloseAsync()
    {
        await this.FadeToAsync(0, 150);
        IsVisible = false;
        Opacity = 1;
    }
}
