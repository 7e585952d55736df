/*
 * Captures photos of the front and back of an Aadhaar card. The button registers a shared capture
 * callback and then opens the rear-camera capture page. When a photo comes back, the callback
 * shows it and keeps its bytes and Base64 text for the side selected at that moment.
 */
using CommunityToolkit.Maui.Core.Primitives;
using LifeCertificateApp.BusinessLogic;
using LifeCertificateDA;

namespace LifeCertificateApp.UserPages;

public partial class ViewTest : ContentPage
{
    // Fields to hold captured image data for Aadhaar Front & Back
    private byte[] _aadhaarFrontBytes;
    private string _aadhaarFrontBase64;
    private byte[] _aadhaarBackBytes;
    private string _aadhaarBackBase64;

    public ViewTest()
    {
        InitializeComponent();

        cmbAadhaarSide.SelectedIndex = 0;

        cmbAadhaarSide.SelectedIndexChanged += (s, e) =>
        {
            // A null selection falls back to "Front". The callback reads this field only when a
            // photo arrives, so a side changed meanwhile gets the photo.
            _currentSide = cmbAadhaarSide.SelectedItem as string ?? "Front";
        };
    }
    //Aadhaar Card
    string _currentSide = "Front"; // default side

    private void btnOpenAadhaarCardPopup_Clicked(object sender, EventArgs e)
    {
        // Setup callback
        CameraCallbackRegistry.CaptureCallback = async (result) =>
        {
            // The image controls are updated here, so the callback switches to the UI thread.
            await MainThread.InvokeOnMainThreadAsync(() =>
            {
                // Any value other than exactly "Back" goes to the front slots.
                if (_currentSide == "Back")
                {
                    imgAadhaarBack.Source = result.Image;
                    _aadhaarBackBytes = result.Bytes;
                    _aadhaarBackBase64 = result.Base64;
                }
                else
                {
                    imgAadhaarFront.Source = result.Image;
                    _aadhaarFrontBytes = result.Bytes;
                    _aadhaarFrontBase64 = result.Base64;
                }
            });
        };

        // The callback is registered before this push, so it is already in place when the capture
        // page returns a photo.
        Navigation.PushAsync(new CaptureDocumentPage("Photo", CameraPosition.Rear));
    }

}
