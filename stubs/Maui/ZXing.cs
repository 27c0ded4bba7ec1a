// Stands in for ZXing.Net.Maui (single-assembly package): UseBarcodeReader and the camera barcode reader view.
// The camera is a device: what stands in front of it is read, when the view is shown, from the file named by
// MAUI_CAMERA_FILE. A code there is detected (on a background thread, like the camera's frames); no file or an empty
// one means nothing is in front of the camera, and the person at the kiosk closes the popup without a result.
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace ZXing.Net.Maui
{
    public static class CameraViewExtensions
    {
        // ZXing registers its platform handlers here; the stand-in's camera view needs none.
        public static MauiAppBuilder UseBarcodeReader(this MauiAppBuilder builder) => builder;
    }

    public enum CameraLocation
    {
        Rear,
        Front,
    }

    public class BarcodeReaderOptions
    {
        public bool AutoRotate { get; set; }
    }

    public class BarcodeResult(string value)
    {
        public string Value { get; } = value;
    }

    public class BarcodeDetectionEventArgs(BarcodeResult[] results) : EventArgs
    {
        public BarcodeResult[] Results { get; } = results;
    }
}

namespace ZXing.Net.Maui.Controls
{
    public class CameraBarcodeReaderView : View
    {
        public BarcodeReaderOptions? Options { get; set; }

        public bool IsDetecting { get; set; } = true;

        public CameraLocation CameraLocation { get; set; }

        public event EventHandler<BarcodeDetectionEventArgs>? BarcodesDetected;

        internal override void Show(IServiceProvider services)
        {
            base.Show(services);
            var file = Environment.GetEnvironmentVariable("MAUI_CAMERA_FILE");
            var code = File.Exists(file) ? File.ReadAllText(file).Trim() : string.Empty;
            if (code.Length == 0)
            {
                (Parent as Popup)?.Close();
                return;
            }

            Task.Run(() =>
            {
                if (IsDetecting) BarcodesDetected?.Invoke(this, new BarcodeDetectionEventArgs([new BarcodeResult(code)]));
            });
        }
    }
}
