// Stand-in addition for the home page (MainPage.ItemsListFirst_Scrolled): the scroll offset under the name the app reads.
namespace DevExpress.Maui.CollectionView;

public static class PagesHomeScrolledExtensions
{
    extension(DXCollectionViewScrolledEventArgs e)
    {
        public double Offset => e.ScrollOffset;
    }
}
