// Stands in for ZXing.Net.Maui (BarcodeGeneratorView, BarcodeFormat): a view that shows Value as a
// barcode. The code is encoded with ZXing.Net into Matrix (dark modules are true), which the
// renderer draws in ForegroundColor.
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using ZXing.Common;

namespace ZXing.Net.Maui
{
    public enum BarcodeFormat
    {
        QrCode,
    }
}

namespace ZXing.Net.Maui.Controls
{
    using BarcodeFormat = ZXing.Net.Maui.BarcodeFormat;

    public class BarcodeGeneratorView : View
    {
        public static readonly BindableProperty ValueProperty = BindableProperty.Create(
            nameof(Value), typeof(string), typeof(BarcodeGeneratorView),
            propertyChanged: (b, _, _) => ((BarcodeGeneratorView)b).Encode());
        public static readonly BindableProperty FormatProperty = BindableProperty.Create(
            nameof(Format), typeof(BarcodeFormat), typeof(BarcodeGeneratorView), BarcodeFormat.QrCode,
            propertyChanged: (b, _, _) => ((BarcodeGeneratorView)b).Encode());
        public static readonly BindableProperty ForegroundColorProperty =
            BindableProperty.Create(nameof(ForegroundColor), typeof(Color), typeof(BarcodeGeneratorView), Colors.Black);

        public string Value { get => (string)GetValue(ValueProperty); set => SetValue(ValueProperty, value); }
        public BarcodeFormat Format { get => (BarcodeFormat)GetValue(FormatProperty); set => SetValue(FormatProperty, value); }
        public Color ForegroundColor { get => (Color)GetValue(ForegroundColorProperty); set => SetValue(ForegroundColorProperty, value); }

        // The encoded code, one cell per module with its quiet zone; null while Value is empty or
        // cannot be encoded in Format.
        public BitMatrix Matrix { get; private set; }

        void Encode()
        {
            try
            {
                Matrix = string.IsNullOrEmpty(Value) ? null : new MultiFormatWriter().encode(Value, ToZXing(Format), 0, 0);
            }
            catch (WriterException)
            {
                Matrix = null;
            }
            OnPropertyChanged(nameof(Matrix));
        }

        static ZXing.BarcodeFormat ToZXing(BarcodeFormat format) => format switch
        {
            BarcodeFormat.QrCode => ZXing.BarcodeFormat.QR_CODE,
            _ => throw new ArgumentOutOfRangeException(nameof(format)),
        };
    }
}
