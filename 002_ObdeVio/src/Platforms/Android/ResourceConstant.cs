// The resource ids that Android's resource compiler (aapt) generates from Platforms/Android/Resources, numbered
// as it numbers them (one type per block, entries in name order); to be replaced by the generated file.
namespace _Microsoft.Android.Resource.Designer;

public partial class ResourceConstant
{
    public partial class Id
    {
        public const int widget_card_number = 0x7f0b0001;
        public const int widget_evoucher = 0x7f0b0002;
        public const int widget_name = 0x7f0b0003;
        public const int widget_needed_points = 0x7f0b0004;
        public const int widget_points = 0x7f0b0005;
        public const int widget_updated = 0x7f0b0006;
    }

    public partial class Layout
    {
        public const int widget_layout = 0x7f0c0001;
        public const int widget_layout_small = 0x7f0c0002;
    }
}
