// Stands in for ZXing.Net.Maui's barcode generator view: it encodes its Value in its Format with
// ZXing.Net and keeps the resulting matrix (Matrix) in place of drawing it.
using ZXing.Common;

namespace ZXing.Net.Maui
{
	/// <summary>The barcode symbologies the views know.</summary>
	public enum BarcodeFormat { QrCode }
}

namespace ZXing.Net.Maui.Controls
{
	/// <summary>Shows Value as a barcode of the given Format.</summary>
	public class BarcodeGeneratorView : View
	{
		public static readonly BindableProperty ValueProperty = BindableProperty.Create(
			nameof(Value), typeof(string), typeof(BarcodeGeneratorView), propertyChanged: Regenerate);
		public static readonly BindableProperty FormatProperty = BindableProperty.Create(
			nameof(Format), typeof(BarcodeFormat), typeof(BarcodeGeneratorView), BarcodeFormat.QrCode, propertyChanged: Regenerate);
		public static readonly BindableProperty ForegroundColorProperty = BindableProperty.Create(
			nameof(ForegroundColor), typeof(Color), typeof(BarcodeGeneratorView), Colors.Black);

		public string Value
		{
			get => (string)GetValue(ValueProperty);
			set => SetValue(ValueProperty, value);
		}

		public BarcodeFormat Format
		{
			get => (BarcodeFormat)GetValue(FormatProperty);
			set => SetValue(FormatProperty, value);
		}

		public Color ForegroundColor
		{
			get => (Color)GetValue(ForegroundColorProperty);
			set => SetValue(ForegroundColorProperty, value);
		}

		/// <summary>The encoded barcode (dark modules set), or null while there is no value to encode.</summary>
		public BitMatrix Matrix { get; private set; }

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			if (propertyName == nameof(WidthRequest) || propertyName == nameof(HeightRequest)) Regenerate(this, null, null);
		}

		static void Regenerate(BindableObject bindable, object oldValue, object newValue)
		{
			var view = (BarcodeGeneratorView)bindable;
			view.Matrix = string.IsNullOrEmpty(view.Value) ? null : new MultiFormatWriter().encode(
				view.Value, ToZXing(view.Format), (int)Math.Max(0, view.WidthRequest), (int)Math.Max(0, view.HeightRequest));
			view.OnPropertyChanged(nameof(Matrix));
		}

		static ZXing.BarcodeFormat ToZXing(BarcodeFormat format) => format switch
		{
			BarcodeFormat.QrCode => ZXing.BarcodeFormat.QR_CODE,
			_ => throw new ArgumentOutOfRangeException(nameof(format)),
		};
	}
}
