/*
 * Shows a YouTube video as a thumbnail and opens it in an external app when tapped, falling back
 * to an in-page WebView player. Setting VideoId derives ThumbnailUrl from it. Setting EmbedUrl
 * parses a video id out of its path, stores it in VideoId and so refreshes the thumbnail. On a
 * tap, the video id comes from VideoId, or else from EmbedUrl. The handler tries Launcher first
 * and loads an embed URL into VideoWebView only if that launch fails.
 */
#nullable disable
using System;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;

namespace ObdeVio.CustomControls;

public partial class YouTubeThumbnailView : ContentView
{
    /// <summary>
    /// Each change runs OnVideoIdChanged, which rebuilds ThumbnailUrl.
    /// </summary>
    public static readonly BindableProperty VideoIdProperty =
        BindableProperty.Create(nameof(VideoId), typeof(string), typeof(YouTubeThumbnailView), string.Empty,
            propertyChanged: OnVideoIdChanged);

    public static readonly BindableProperty ThumbnailUrlProperty =
        BindableProperty.Create(nameof(ThumbnailUrl), typeof(string), typeof(YouTubeThumbnailView), string.Empty);

    public static readonly BindableProperty ShowThumbnailProperty =
        BindableProperty.Create(nameof(ShowThumbnail), typeof(bool), typeof(YouTubeThumbnailView), true);


    public static readonly BindableProperty ShowWebViewProperty =
        BindableProperty.Create(nameof(ShowWebView), typeof(bool), typeof(YouTubeThumbnailView), false);

    public static readonly BindableProperty AutoPlayProperty =
        BindableProperty.Create(nameof(AutoPlay), typeof(bool), typeof(YouTubeThumbnailView), true);

    /// <summary>
    /// Each change runs OnEmbedUrlChanged, which may overwrite VideoId with the id parsed from this
    /// URL.
    /// </summary>
    public static readonly BindableProperty EmbedUrlProperty =
        BindableProperty.Create(nameof(EmbedUrl), typeof(string), typeof(YouTubeThumbnailView), string.Empty,
            propertyChanged: OnEmbedUrlChanged);

    public string VideoId
    {
        get => (string)GetValue(VideoIdProperty);
        set => SetValue(VideoIdProperty, value);
    }

    public string ThumbnailUrl
    {
        get => (string)GetValue(ThumbnailUrlProperty);
        // The setter is private, so the value is only ever derived from a video id inside this
        // class.
        private set => SetValue(ThumbnailUrlProperty, value);
    }

    public bool ShowThumbnail
    {
        get => (bool)GetValue(ShowThumbnailProperty);
        private set => SetValue(ShowThumbnailProperty, value);
    }

    public bool ShowWebView
    {
        get => (bool)GetValue(ShowWebViewProperty);
        private set => SetValue(ShowWebViewProperty, value);
    }

    public bool AutoPlay
    {
        get => (bool)GetValue(AutoPlayProperty);
        set => SetValue(AutoPlayProperty, value);
    }

    public string EmbedUrl
    {
        get => (string)GetValue(EmbedUrlProperty);
        set => SetValue(EmbedUrlProperty, value);
    }

    public YouTubeThumbnailView()
    {
        InitializeComponent();
    }

    private static void OnEmbedUrlChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is YouTubeThumbnailView control && newValue is string embedUrl)
        {
            control.ProcessEmbedUrl(embedUrl);
        }
    }

    private static void OnVideoIdChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is YouTubeThumbnailView control && newValue is string videoId)
        {
            control.UpdateThumbnail(videoId);
        }
    }

    private void ProcessEmbedUrl(string embedUrl)
    {
        if (string.IsNullOrWhiteSpace(embedUrl)) return;

        // A relative or malformed string makes the Uri constructor throw; the catch leaves VideoId
        // and the thumbnail unchanged.
        try
        {
            var uri = new Uri(embedUrl);
            var segments = uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length >= 2 && segments[0].Equals("embed", StringComparison.OrdinalIgnoreCase))
            {
                // This assignment already fires OnVideoIdChanged, which updates the thumbnail
                // before the explicit call below.
                VideoId = segments[1];
                UpdateThumbnail(VideoId);
            }
        }
        catch (Exception) { }
    }

    private void UpdateThumbnail(string videoId)
    {
        // An empty or whitespace id clears the image source rather than building a URL with a
        // blank id.
        if (string.IsNullOrWhiteSpace(videoId))
        {
            ThumbnailUrl = string.Empty;
            return;
        }

        ThumbnailUrl = $"https://img.youtube.com/vi/{videoId}/sddefault.jpg";
    }

    /// <summary>
    /// This is async void because it is an event handler, so any exception escaping the catch below
    /// cannot be observed by a caller.
    /// </summary>
    private async void OnPlayButtonTapped(object sender, TappedEventArgs e)
    {
        // Extract VideoId from EmbedUrl if VideoId is empty
        var videoIdToUse = !string.IsNullOrWhiteSpace(VideoId)
            ? VideoId
            : ExtractVideoIdFromEmbedUrl(EmbedUrl);

        // When neither property yields an id, the tap does nothing.
        if (string.IsNullOrWhiteSpace(videoIdToUse)) return;

        // Try to open the video externally first, fallback to the embedded player
        var youTubeUrl = $"https://www.youtube.com/watch?v={videoIdToUse}";
        
        try
        {
            // A false result is turned into an exception so that a refused launch and a thrown
            // error both reach the same fallback.
            if (!await Launcher.OpenAsync(youTubeUrl))
                throw new InvalidOperationException();
        }
        catch (Exception)
        {
            // Fallback to showing the embedded video
            if (!string.IsNullOrWhiteSpace(EmbedUrl))
            {
                VideoWebView.Source =
                    AutoPlay
                        ? EmbedUrl + (EmbedUrl.Contains("?") ? "&autoplay=1" : "?autoplay=1")
                        : EmbedUrl;
            }
            else
            {
                // Build the embed URL from the video ID
                var embedUrl = $"https://www.youtube.com/embed/{videoIdToUse}";
                // The URL built here never has a query, so "?" is always the right separator.
                var autoplayParam = AutoPlay ? "?autoplay=1" : "";
                VideoWebView.Source = $"{embedUrl}{autoplayParam}";
            }
        }
    }

    /// <summary>
    /// This uses the same path parsing as ProcessEmbedUrl but changes no state. It returns an empty
    /// string for empty, unparsable or non-embed URLs.
    /// </summary>
    private string ExtractVideoIdFromEmbedUrl(string embedUrl)
    {
        if (string.IsNullOrWhiteSpace(embedUrl)) return string.Empty;

        try
        {
            var uri = new Uri(embedUrl);
            var segments = uri.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length >= 2 && segments[0].Equals("embed", StringComparison.OrdinalIgnoreCase))
            {
                return segments[1];
            }
        }
        catch { }

        return string.Empty;
    }
}
