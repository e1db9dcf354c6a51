// Stand-in for ZXing.Net.Mobile.Forms' ZXingBarcodeImageView: an Image showing BarcodeValue encoded
// by ZXing.Net as a bitmap.
using System.IO;
using System.Text;
using Xamarin.Forms;
using ZXing.Common;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(
            nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView), propertyChanged: Regenerate);

        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(
            nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView), BarcodeFormat.QR_CODE, propertyChanged: Regenerate);

        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(
            nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView), propertyChanged: Regenerate);

        public string BarcodeValue
        {
            get => (string)GetValue(BarcodeValueProperty);
            set => SetValue(BarcodeValueProperty, value);
        }

        public BarcodeFormat BarcodeFormat
        {
            get => (BarcodeFormat)GetValue(BarcodeFormatProperty);
            set => SetValue(BarcodeFormatProperty, value);
        }

        public EncodingOptions BarcodeOptions
        {
            get => (EncodingOptions)GetValue(BarcodeOptionsProperty);
            set => SetValue(BarcodeOptionsProperty, value);
        }

        static void Regenerate(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (ZXingBarcodeImageView)bindable;
            if (string.IsNullOrEmpty(view.BarcodeValue))
            {
                view.Source = null;
                return;
            }
            var writer = new BarcodeWriterPixelData { Format = view.BarcodeFormat, Options = view.BarcodeOptions ?? new EncodingOptions() };
            var bitmap = ToBmp(writer.Write(view.BarcodeValue));
            view.Source = ImageSource.FromStream(() => new MemoryStream(bitmap));
        }

        /// <summary>A 32-bit top-down BMP of ZXing's BGRA pixels.</summary>
        static byte[] ToBmp(Rendering.PixelData data)
        {
            var stream = new MemoryStream();
            using (var w = new BinaryWriter(stream, Encoding.ASCII))
            {
                w.Write(Encoding.ASCII.GetBytes("BM"));
                w.Write(54 + data.Pixels.Length);
                w.Write(0);
                w.Write(54);
                w.Write(40);
                w.Write(data.Width);
                w.Write(-data.Height);
                w.Write((short)1);
                w.Write((short)32);
                w.Write(0);
                w.Write(data.Pixels.Length);
                w.Write(2835);
                w.Write(2835);
                w.Write(0);
                w.Write(0);
                w.Write(data.Pixels);
            }
            return stream.ToArray();
        }
    }
}
