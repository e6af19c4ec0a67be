/*
 * Gives MainPage's nested private PageScope class an empty parameterless constructor.
 */
namespace ObdeVio.Views
{
    public partial class MainPage : ContentPage
    {
        private sealed partial class PageScope
        {
            public PageScope()
            {
            }
        }
    }
}
