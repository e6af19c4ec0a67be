/*
 * A bindable model for one category entry, with properties that raise OnPropertyChanged from
 * BaseViewModel when a new value differs from the stored one. CategoryImageColor is the one
 * property with side effects. Assigning it copies the raw string into BackgroundBaseColor and
 * recomputes two tinted variants, BackgroundBasedOnColor and PressedBackgroundBaseColor, each of
 * which raises its own notification. The other properties hold independent display state and do
 * not affect one another.
 */
using Microsoft.Maui.Graphics;
using ObdeVio.Services;


namespace ObdeVio.ViewModels
{
    public class CategoryViewModel : BaseViewModel
    {

        private string _BackgroundBasedOnColor;
        bool _isFirstLevel;
        private string _PressedBackgroundBaseColor;
        private string _BackgroundBaseColor;
        bool _isIconVisible;
        string _categoryTitle;
        private string headerMenuItem;
        bool _ifCoupons;
        bool _IfLevelHasMore;
        string categoryimagecolor;
        string fontofimg;
        private Color _TextColor;
        private Color _FrameColor;
        string categoryImage;
        string menuItemcode;
        int orderByItem;

        /// <summary>
        /// Derives the resting background by parsing the colour string and scaling its existing
        /// alpha by 0.2 rather than replacing it. For example, an opaque colour ends at alpha 0.2
        /// (about 51 of 255), while one that already had alpha 0.5 ends at 0.1.
        /// </summary>
        private void UpdateBackgroundBasedOnColor(string categoryImageColor)
        {
            // Null or empty input skips parsing and uses the fallback constant, so the property
            // still gets a definite value.
            if (string.IsNullOrEmpty(categoryImageColor))
            {
                BackgroundBasedOnColor = "#FFF5F5F5"; // Default
                return;
            }

            // Unparseable strings throw inside FromArgb. The catch assigns the same fallback
            // constant, so a bad input never leaves the previous tint in place.
            try
            {
                var color = Microsoft.Maui.Graphics.Color.FromArgb(categoryImageColor);
                var backgroundColor = color.MultiplyAlpha(0.2f);
                BackgroundBasedOnColor = backgroundColor.ToHex(true);
            }
            catch
            {
                BackgroundBasedOnColor = "#FFF5F5F5"; // Fallback σε artifcats
            }
        }

        /// <summary>
        /// Same steps as the resting variant but with a 0.8 alpha factor, so the pressed state is
        /// much stronger. An opaque colour ends at about 204 of 255, and one at alpha 0.5 ends at
        /// 0.4.
        /// </summary>
        private void UpdateBackgroundPressOnColor(string categoryImageColor)
        {
            if (string.IsNullOrEmpty(categoryImageColor))
            {
                PressedBackgroundBaseColor = "#FFF5F5F5"; // Default
                return;
            }

            try
            {
                var color = Microsoft.Maui.Graphics.Color.FromArgb(categoryImageColor);
                var backgroundColor = color.MultiplyAlpha(0.8f);
                PressedBackgroundBaseColor = backgroundColor.ToHex(true);

            }
            catch
            {
                PressedBackgroundBaseColor = "#FFF5F5F5"; // Fallback σε artifcats
            }
        }
        // Update the BackgroundBasedOnColor when CategoryImageColor is set
        public string BackgroundBasedOnColor
        {
            get => _BackgroundBasedOnColor;
            set
            {
                // The equality guard keeps bound views from being notified when a recompute
                // produces the same hex string as before.
                if (_BackgroundBasedOnColor != value)
                {
                    _BackgroundBasedOnColor = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsFirstLevel
        {
            get => _isFirstLevel;
            set
            {
                if (_isFirstLevel != value)
                {
                    _isFirstLevel = value;
                    OnPropertyChanged();
                }
            }
        }


        public string PressedBackgroundBaseColor
        {
            get => _PressedBackgroundBaseColor;
            set
            {
                if (_PressedBackgroundBaseColor != value)
                {
                    _PressedBackgroundBaseColor = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Holds the unmodified CategoryImageColor string without validation. It can therefore
        /// contain a value that failed to parse, even when both tinted properties have fallen back
        /// to the constant.
        /// </summary>
        public string BackgroundBaseColor
        {
            get => _BackgroundBaseColor;
            set
            {
                if (_BackgroundBaseColor != value)
                {
                    _BackgroundBaseColor = value;
                    OnPropertyChanged();
                }


            }
        }
        public bool IsIconVisible
        {
            get => _isIconVisible;
            set
            {
                if (_isIconVisible != value)
                {
                    _isIconVisible = value;
                    OnPropertyChanged();
                }
            }
        }
        public string CategoryTitle
        {
            get => _categoryTitle;
            set
            {
                if (_categoryTitle != value)
                {
                    _categoryTitle = value;
                    OnPropertyChanged();
                }
            }
        }
        public string HeaderMenuItem
        {
            get => headerMenuItem;
            set
            {
                if (headerMenuItem != value)
                {
                    headerMenuItem = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool IfCoupons
        {
            get => _ifCoupons;
            set
            {
                if (_ifCoupons != value)
                {
                    _ifCoupons = value;
                    OnPropertyChanged();
                }
            }
        }
        public bool IfLevelHasMore
        {
            get => _IfLevelHasMore;
            set
            {
                if (_IfLevelHasMore != value)
                {
                    _IfLevelHasMore = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Assigning the current value again does nothing, including recomputing the derived
        /// colours. An empty string produces an empty BackgroundBaseColor and the fallback constant
        /// in both tinted properties.
        /// </summary>
        public string CategoryImageColor
        {
            get => categoryimagecolor;
            set
            {
                if (categoryimagecolor != value)
                {
                    categoryimagecolor = value;
                    // The notification for this property fires before the three derived properties
                    // are updated. Listeners that react to it will still read the previous derived
                    // colours at that moment.
                    OnPropertyChanged();
                    BackgroundBaseColor = categoryimagecolor;
                    UpdateBackgroundBasedOnColor(categoryimagecolor);
                    UpdateBackgroundPressOnColor(categoryimagecolor);
                }
            }
        }
        public string FontofImg
        {
            get => fontofimg;
            set
            {
                if (fontofimg != value)
                {
                    fontofimg = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Backed by the field named _TextColor. It follows the same guarded-notify pattern as the
        /// other properties and is not linked to CategoryImageColor.
        /// </summary>
        public Color CatTextColor
        {
            get => _TextColor;
            set
            {
                if (_TextColor != value)
                {
                    _TextColor = value;
                    OnPropertyChanged();
                }
            }
        }
        public Color FrameColor
        {
            get => _FrameColor;
            set
            {
                if (_FrameColor != value)
                {
                    _FrameColor = value;
                    OnPropertyChanged();
                }
            }
        }
        public string CategoryImage
        {
            get => categoryImage;
            set
            {
                if (categoryImage != value)
                {
                    categoryImage = value;
                    OnPropertyChanged();
                }
            }
        }
        public string MenuItemcode
        {
            get => menuItemcode;
            set
            {
                if (menuItemcode != value)
                {
                    menuItemcode = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// Stores an integer with no range check, so any value, including negative ones, is
        /// accepted.
        /// </summary>
        public int OrderByItem
        {
            get => orderByItem;
            set
            {
                if (orderByItem != value)
                {
                    orderByItem = value;
                    OnPropertyChanged();
                }
            }
        }


        /// <summary>
        /// All fields start at their defaults, so the derived colours are null until
        /// CategoryImageColor changes. Assigning null on a fresh instance matches the stored null,
        /// so it does not populate the fallbacks either.
        /// </summary>
        public CategoryViewModel()
        {
        }



    }





}
