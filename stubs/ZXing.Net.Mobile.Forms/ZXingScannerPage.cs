// Stand-in for ZXing.Net.Mobile.Forms' ZXingScannerPage: while it is shown and scanning, each code
// the device's camera reads (the user's `scan TEXT`) is raised as OnScanResult.
using System.Text;
using System.Threading.Tasks;
using PhoneDevice;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Mobile
{
    /// <summary>Scanner settings; the stand-in reads every code as a QR code.</summary>
    public class MobileBarcodeScanningOptions
    {
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerPage : ContentPage
    {
        bool isScanning;
        bool shown;
        Task<string> request;

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Options = options ?? new MobileBarcodeScanningOptions();
            Content = customOverlay;
        }

        public MobileBarcodeScanningOptions Options { get; }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning
        {
            get => isScanning;
            set
            {
                isScanning = value;
                if (value)
                    Scan();
                else if (request != null && !request.IsCompleted)
                    DeviceIO.Answer("scan", null); // withdraws the waiting camera read
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            shown = true;
            IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            shown = false;
            IsScanning = false;
            base.OnDisappearing();
        }

        async void Scan()
        {
            if (!shown || request != null)
                return;
            while (shown && isScanning)
            {
                request = DeviceIO.Ask("scan");
                var text = await request;
                request = null;
                if (text != null && shown && isScanning)
                    OnScanResult?.Invoke(new Result(text, Encoding.UTF8.GetBytes(text), new ResultPoint[0], BarcodeFormat.QR_CODE));
            }
        }
    }
}
