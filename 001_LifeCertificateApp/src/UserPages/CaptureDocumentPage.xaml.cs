/*
 * Shows a camera preview, lets the user toggle between front and rear cameras, and captures a
 * still image that is processed according to the mode given to the constructor. OnAppearing
 * resolves the camera provider from the app's service container and selects a camera, and the
 * switch handler shares that provider and _currentCamera. OnMediaCaptured copies the captured
 * stream, processes it on a background thread, wraps it in a CapturedImageResult, passes it to
 * CameraCallbackRegistry.CaptureCallback and pops the page. ShimmerLoading is shown when a capture
 * starts and hidden after a capture failure or once processing ends.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using LifeCertificateApp.BusinessLogic;
using FormsApp = Microsoft.Maui.Controls.Application;

using IOPath = System.IO;
using Microsoft.Extensions.DependencyInjection;

namespace LifeCertificateApp.UserPages;
public partial class CaptureDocumentPage : ContentPage
{
    private readonly Func<CapturedImageResult, Task> _onPhotoCaptured;

    /// <summary>
    /// Stays null until OnAppearing resolves it, so the switch handler returns early before setup.
    /// </summary>
    private ICameraProvider? _cameraProvider;
    private CameraInfo? _currentCamera;
    private readonly CameraPosition _preferredPosition;
 string _ImageMode = "";

    /// <summary>
    /// "Photo" and "Document" select a processing profile in OnMediaCaptured; any other value
    /// returns the captured bytes unchanged.
    /// </summary>
    public CaptureDocumentPage(string ImageMode, CameraPosition preferredPosition = CameraPosition.Rear)
    {
        InitializeComponent();

        _preferredPosition = preferredPosition;
        _ImageMode = ImageMode;
    }
	
	protected override async void OnAppearing()
    {
        base.OnAppearing();

        try
        {
            _cameraProvider = FormsApp.Current?.Handler?.MauiContext?.Services
                .GetService<ICameraProvider>();

            if (_cameraProvider is null)
                throw new Exception("Camera provider not found. Ensure UseMauiCommunityToolkitCamera is configured in MauiProgram.cs.");

            // AvailableCameras is read right after this, so the refresh is awaited first.
            await _cameraProvider.RefreshAvailableCameras(CancellationToken.None);

            // Use preferred position, fallback to first available
            _currentCamera = _cameraProvider.AvailableCameras
                .FirstOrDefault(c => c.Position == _preferredPosition)
                ?? _cameraProvider.AvailableCameras.FirstOrDefault();

            if (_currentCamera is null)
                throw new Exception("No available camera found.");

            cameraView.SelectedCamera = _currentCamera;
        }
        catch (Exception ex)
        {
            // Any setup failure shows its message and then leaves the page, so the preview is
            // never left without a camera.
            await DisplayAlert("Camera Error", ex.Message, "OK");
            await Navigation.PopAsync();
        }
    }
	
	

    #region Event Helpers

    private void OnSwitchCameraClicked(object? sender, EventArgs e)
    {
        // With fewer than two cameras there is nothing to toggle to.
        if (_cameraProvider is null || _cameraProvider.AvailableCameras.Count < 2)
            return;

        // Toggle between rear and front
        var nextPosition = _currentCamera?.Position == CameraPosition.Rear
            ? CameraPosition.Front
            : CameraPosition.Rear;

        // A null current camera has no Rear position, so the target becomes Rear.
        var nextCamera = _cameraProvider.AvailableCameras
            .FirstOrDefault(c => c.Position == nextPosition);

        // If no camera sits at the target position, the current selection is kept.
        if (nextCamera is not null)
        {
            _currentCamera = nextCamera;
            cameraView.SelectedCamera = _currentCamera; // instantly switch
        }
    }

    private async void OnCaptureClicked(object? sender, EventArgs e)
    {
        
        try
        {
			ShimmerLoading.IsVisible=true;
			
			  // The short await lets the loading overlay appear before the capture call runs.
			  await Task.Delay(50);

            await cameraView.CaptureImage(CancellationToken.None);
        }
        catch (Exception ex)
        {
            // Only a failure hides the overlay here; after a successful capture, OnMediaCaptured
            // hides it in its finally block.
            ShimmerLoading.IsVisible=false;
            await DisplayAlert("Capture Error", ex.Message, "OK");
        }
		
		
    }

	
	private async void OnMediaCaptured(object? sender, MediaCapturedEventArgs e)
	{
		try
		{
			// The camera may raise MediaCaptured off the UI thread, so the view is touched there.
			await MainThread.InvokeOnMainThreadAsync(() => ShimmerLoading.IsVisible=true);
			if (e?.Media == null)
			{
				await MainThread.InvokeOnMainThreadAsync(() => 
					DisplayAlert("Error", "Image capture failed!", "OK"));
				return;
			}

			// Read the stream once
			byte[] originalBytes;
			// The capacity is only a starting size; the stream grows for larger images.
			using (var ms = new MemoryStream(200_000)) // pre-allocate ~200KB
			{
				await e.Media.CopyToAsync(ms);
				originalBytes = ms.ToArray();
			}

			// Heavy processing on a background thread
			var processedBytes = await Task.Run(() =>
			{
				// "Photo" passes 600 and 80 and "Document" passes 1024 and 65, both converting to
				// grayscale.
				return _ImageMode switch
				{
					"Photo" => ImageHelper.CompressAndResizeImage(
						originalBytes, 600, 80,
						convertToGrayscale: true),

					"Document" => ImageHelper.CompressAndResizeImage(
						originalBytes, 1024, 65,
						convertToGrayscale: true),

					_ => originalBytes
				};
			});

			// UI and navigation on the main thread
			await MainThread.InvokeOnMainThreadAsync(async () =>
			{
				// Create result: bytes + base64 + IMAGE
				var result = new CapturedImageResult
				{
					Bytes = processedBytes,
					Image = ImageSource.FromStream(() => new MemoryStream(processedBytes)),
					Base64 = Convert.ToBase64String(processedBytes)
				};

				// Send result back via callback
				if (CameraCallbackRegistry.CaptureCallback != null)
					await CameraCallbackRegistry.CaptureCallback(result);

				await Task.Delay(100); // small delay to ensure callback is processed before navigation
				// Navigate back
				if (Navigation.NavigationStack.Count > 0)
					await Navigation.PopAsync();
			});
		}
		catch (Exception ex)
		{
			// Errors from copying, processing or the callback all end here, and the page stays
			// open.
			await MainThread.InvokeOnMainThreadAsync(() =>
				DisplayAlert("Processing Error", ex.Message, "OK"));
		}
		finally
		{
			// This also runs after the early return for missing media, so the overlay never stays
			// visible.
			await MainThread.InvokeOnMainThreadAsync(() =>
        {
            ShimmerLoading.IsVisible=false;
        });
		}
	}




    #endregion
}
