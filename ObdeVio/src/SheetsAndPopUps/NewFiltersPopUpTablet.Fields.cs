using DevExpress.Maui.CollectionView;

namespace ObdeVio.SheetsAndPopUps;

// The named parts that the Layout piece's InitializeComponent builds in code (a XAML file would declare them).
public partial class NewFiltersPopUpTablet
{
    Border FilterBorder;
    epj.Expander.Maui.Expander ExpanderBrands, ExpanderTeam, ExpanderExtra;
    Label IconBrands, IconTeam, IconExtra;
    Grid ExpanderBrandsGrid, ExpanderTeamsGrid, ExpanderExtrasGrid;
    DXCollectionView ListBrands, ListTeams, ListExtra;
}
