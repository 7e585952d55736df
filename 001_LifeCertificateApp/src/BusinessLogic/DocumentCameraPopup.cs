/*
 * Shows a camera preview in a popup with a title and a capture button, and passes the photo to the
 * caller as an ImageSource. Pressing the button only requests a capture. The image arrives
 * separately through the camera's media-captured event, whose handler copies it into memory,
 * invokes the caller's callback and then closes the popup. Errors from either step appear as an
 * alert on the main page. The background uses the app's PrimaryColor resource when that resource
 * holds a Color, and a fixed fallback color otherwise.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
namespace LifeCertificateApp.BusinessLogic
{
    /// <summary>
    /// Popup using CommunityToolkit.Maui CameraView with MediaCaptured event.
    /// </summary>
    public class DocumentCameraPopup : CommunityToolkit.Maui.Views.Popup
    {
        /// <summary>
        /// Invoked once per successful capture. It may be null, in which case the image is dropped
        /// but the popup still closes.
        /// </summary>
        private readonly Action<ImageSource> _onPhotoCaptured;
        private readonly string _title;
        public CameraView CameraView { get; private set; }

        public DocumentCameraPopup(string title, Action<ImageSource> onPhotoCaptured)
        {
            _title = title;
            _onPhotoCaptured = onPhotoCaptured;

            // The popup uses three rows: the title, then the camera filling the remaining height,
            // then the capture button.
            Grid container = new Grid
            {
                BackgroundColor = GetDynamicPrimaryColor(),
                Padding = 10,
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Star },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            Label headerLabel = new Label
            {
                Text = _title,
                FontSize = 22,
                FontAttributes = FontAttributes.Bold,
                TextColor = Colors.White,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(0, 10, 0, 10)
            };

            CameraView = new CameraView
            {
                BackgroundColor = Colors.Black,
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill
            };

            Button captureButton = new Button
            {
                Text = "Take Photo",
                BackgroundColor = Colors.White,
                TextColor = Colors.Black,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 10, 0, 10)
            };

            captureButton.Clicked += async (s, e) =>
            {
                // A failure while requesting the capture shows an alert and leaves the popup open.
                try
                {
                    // Trigger capture
                    await CameraView.CaptureImage(CancellationToken.None);
                    // Photo is provided in MediaCaptured event below
                }
                catch (Exception ex)
                {
                    await ShowError("Capture Error", ex.Message);
                }
            };

            // Subscribe to MediaCaptured event to handle the image capture
            CameraView.MediaCaptured += async (s, e) =>
            {
                try
                {
                    Stream imageStream = e.Media;
                    // A null stream counts as a failed capture: the user is alerted and the popup
                    // stays open for another try.
                    if (imageStream == null)
                    {
                        await ShowError("Capture Error", "Image capture failed.");
                        return;
                    }

                    using (MemoryStream ms = new MemoryStream())
                    {
                        await imageStream.CopyToAsync(ms);
                        // Each call of the factory builds a new stream over a fresh copy of the
                        // bytes, so the image can be read more than once.
                        ImageSource result = ImageSource.FromStream(() => new MemoryStream(ms.ToArray()));
                        _onPhotoCaptured?.Invoke(result);
                        // The close happens only after the callback returns. An exception thrown
                        // by the callback skips the close and is reported as a capture error
                        // instead.
                        await CloseAsync(CancellationToken.None);
                    }
                }
                catch (Exception ex)
                {
                    await ShowError("Capture Error", ex.Message);
                }
            };

            container.Add(headerLabel, 0, 0);
            container.Add(CameraView, 0, 1);
            container.Add(captureButton, 0, 2);

            Content = container;
        }

        private Color GetDynamicPrimaryColor()
        {
            // A missing key, or a value that is not a Color, falls through to the fixed color
            // below.
            if (Application.Current.Resources.TryGetValue("PrimaryColor", out object primaryColor))
            {
                Color color = primaryColor as Color;
                if (color is not null)
                {
                    return color;
                }
            }
            return Color.FromArgb("#007E33");
        }

        private async Task ShowError(string title, string message)
        {
            // If there is no current application or main page, the error is dropped without any
            // notice.
            Page currentPage = Application.Current?.MainPage;
            if (currentPage is not null)
            {
                await currentPage.DisplayAlert(title, message, "OK");
            }
        }
    }
}
