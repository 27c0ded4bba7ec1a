/*
 * Popup that closes with the first detected barcode's text as its result.
 */
using CommunityToolkit.Maui.Views;
using ZXing.Net.Maui;

namespace WelteVel;

public partial class CameraPopup : Popup
{
    public CameraPopup()
    {
        InitializeComponent();
    }

    private void BarcodesDetected(object sender, BarcodeDetectionEventArgs e)
    {
        // Detection is switched off first so that later camera frames stop raising this handler
        // once a result is taken.
        Scanner.IsDetecting = false;
        Close(e.Results[0].Value);
    }
}
