using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Primitives;
using LifeCertificateApp.ViewModels;
using System.Runtime.CompilerServices;
using ToolkitCameraView = CommunityToolkit.Maui.Views.CameraView;

namespace LifeCertificateApp.Services
{
    /// <summary>
    /// Outcome of a camera operation, with the exception when it failed.
    /// </summary>
    public class OperationResult
    {
        public bool IsSuccessful { get; set; }
        public Exception Exception { get; set; }
    }

    /// <summary>
    /// Takes the applicant's photo with a page's camera view: InitializeCamera selects the front
    /// camera and captures; SaveApplicantPhoto waits for that capture, shows it in the preview and
    /// keeps it in the camera view model.
    /// </summary>
    public static class CameraView
    {
        /// <summary>
        /// The image that shows the photo taken; the page sets it.
        /// </summary>
        public static Image photoPreview;

        private static readonly ConditionalWeakTable<ToolkitCameraView, TaskCompletionSource<byte[]>> Photos = new();

        public static async Task InitializeCamera(this ToolkitCameraView camera)
        {
            var photo = new TaskCompletionSource<byte[]>();
            Photos.AddOrUpdate(camera, photo);
            camera.MediaCaptured -= KeepPhoto;
            camera.MediaCaptured += KeepPhoto;
            try
            {
                var cameraProvider = Application.Current?.Handler?.MauiContext?.Services.GetService<ICameraProvider>()
                    ?? throw new InvalidOperationException("Camera provider not found.");
                await cameraProvider.RefreshAvailableCameras(CancellationToken.None);
                camera.SelectedCamera = cameraProvider.AvailableCameras?.FirstOrDefault(c => c.Position == CameraPosition.Front);
                await camera.CaptureImage(CancellationToken.None);
            }
            catch (Exception ex)
            {
                photo.TrySetException(ex);
                await AlertHelper.ShowMessage(ex.Message, MessageType.Error, 5, "Capture Error");
            }
        }

        private static void KeepPhoto(object sender, MediaCapturedEventArgs e)
        {
            using var photo = new MemoryStream();
            e.Media.CopyTo(photo);
            if (Photos.TryGetValue((ToolkitCameraView)sender, out var pending))
                pending.TrySetResult(photo.ToArray());
        }

        public static async Task<OperationResult> SaveApplicantPhoto(this ToolkitCameraView camera, Image preview, CameraViewModel cameraVM)
        {
            try
            {
                if (!Photos.TryGetValue(camera, out var pending))
                    throw new InvalidOperationException("The camera has not been started.");
                byte[] photo = await pending.Task;
                preview.Source = ImageSource.FromStream(() => new MemoryStream(photo));
                cameraVM.Person.PhotoBase64 = "data:image/jpeg;base64," + Convert.ToBase64String(photo);
                cameraVM.Person.IsShowPhoto = true;
                return new OperationResult { IsSuccessful = true };
            }
            catch (Exception ex)
            {
                return new OperationResult { Exception = ex };
            }
        }
    }
}
