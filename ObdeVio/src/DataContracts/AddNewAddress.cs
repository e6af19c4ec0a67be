/*
 * Holds the state of the new-address form for data binding. Every string and flag setter raises
 * OnPropertyChanged, so bound entries and other bindings see each change. Each form instance
 * builds its own colour and icon choices from fixed lists, so choosing on one form never touches
 * another. ColorSelectedModel and IconSelectedModel carry a per-choice selection flag and the
 * colours a view draws for that choice. Nothing in these classes limits selection to one choice,
 * so whatever code marks a choice as selected is also the code that clears any other.
 */
using System.Collections.ObjectModel;
using ObdeVio.ViewModels;

namespace ObdeVio.DataContracts
{
    /// <summary>The new-address sheet's form: the address fields (with the invoice's name, ΑΦΜ and ΔΟΥ for the invoice details)
    /// and the colour and icon the address is shown with.</summary>
    public class AddNewAddress : BaseViewModel
    {
        /// <summary>
        /// These are the backing fields for the properties below. Strings default to null, so a
        /// field the user never touched is null, not empty.
        /// </summary>
        string descr, address, addNo, zipCode, area, city, afm, afmDescr, dOY;
        bool isFirstAddress;

        /// <summary>
        /// There is no equality check, so a setter raises change notice even when the new value
        /// equals the old one.
        /// </summary>
        public bool IsFirstAddress { get => isFirstAddress; set { isFirstAddress = value; OnPropertyChanged(); } }
        public string Descr { get => descr; set { descr = value; OnPropertyChanged(); } }
        public string Address { get => address; set { address = value; OnPropertyChanged(); } }
        public string AddNo { get => addNo; set { addNo = value; OnPropertyChanged(); } }
        public string ZipCode { get => zipCode; set { zipCode = value; OnPropertyChanged(); } }
        public string Area { get => area; set { area = value; OnPropertyChanged(); } }
        public string City { get => city; set { city = value; OnPropertyChanged(); } }
        public string Afm { get => afm; set { afm = value; OnPropertyChanged(); } }
        public string AfmDescr { get => afmDescr; set { afmDescr = value; OnPropertyChanged(); } }
        public string DOY { get => dOY; set { dOY = value; OnPropertyChanged(); } }

        /// <summary>
        /// Five colours are parsed from "#RRGGBB" strings. Each new ColorSelectedModel starts
        /// unselected, with a transparent border.
        /// </summary>
        public ObservableCollection<ColorSelectedModel> ColorsAddress { get; set; } = new ObservableCollection<ColorSelectedModel>(
            new[] { "#1f3461", "#1C75BC", "#8823AD", "#DC3545", "#2E9E5B" }.Select(c => new ColorSelectedModel { Color = Color.FromArgb(c) }));

        /// <summary>
        /// Four font glyphs become four choices. Each starts unselected and is drawn white on grey
        /// with a transparent border.
        /// </summary>
        public ObservableCollection<IconSelectedModel> IconsAddress { get; set; } = new ObservableCollection<IconSelectedModel>(
            new[] { "\uf015", "\uf0b1", "\uf5ca", "\uf1ad" }.Select(i => new IconSelectedModel { Icon = i }));
    }

    /// <summary>One colour an address can be shown with.</summary>
    public class ColorSelectedModel : BaseViewModel
    {
        /// <summary>
        /// The border is transparent by default, so an unselected colour shows no border until a
        /// view sets one.
        /// </summary>
        Color selectedColorBorder = Colors.Transparent;
        bool colorSelected;
        /// <summary>
        /// Color raises no change notice, so changing it after the view is bound won't refresh what
        /// is shown.
        /// </summary>
        public Color Color { get; set; }
        public bool ColorSelected { get => colorSelected; set { colorSelected = value; OnPropertyChanged(); } }
        public Color SelectedColorBorder { get => selectedColorBorder; set { selectedColorBorder = value; OnPropertyChanged(); } }
    }

    /// <summary>One icon an address can be shown with.</summary>
    public class IconSelectedModel : BaseViewModel
    {
        bool iconSelected;
        /// <summary>
        /// These defaults give the unselected look: a transparent border, white glyph colour and
        /// grey background.
        /// </summary>
        Color iconSelectedBorder = Colors.Transparent, iconSelectedColor = Colors.White, iconBackgroundColor = Colors.Gray;
        /// <summary>
        /// Icon is a plain property without change notice, like Color above, so it takes effect
        /// only if it is set before binding.
        /// </summary>
        public string Icon { get; set; }
        public bool IconSelected { get => iconSelected; set { iconSelected = value; OnPropertyChanged(); } }
        public Color IconSelectedBorder { get => iconSelectedBorder; set { iconSelectedBorder = value; OnPropertyChanged(); } }
        public Color IconSelectedColor { get => iconSelectedColor; set { iconSelectedColor = value; OnPropertyChanged(); } }
        public Color IconBackgroundColor { get => iconBackgroundColor; set { iconBackgroundColor = value; OnPropertyChanged(); } }
    }
}
