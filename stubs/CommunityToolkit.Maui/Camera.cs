// Stands in for the CommunityToolkit.Maui.Camera package: CameraPosition, CameraInfo,
// ICameraProvider, MediaCapturedEventArgs and CameraView. There is no camera here, so a capture
// delivers the bytes of the image file the host points the camera at (CameraView.NextCaptureFile).
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Primitives;
using Microsoft.Maui.Controls;

namespace CommunityToolkit.Maui.Core.Primitives
{
    public enum CameraPosition { Rear, Front }
}

namespace CommunityToolkit.Maui.Core
{
    public class CameraInfo(string name, string deviceId, CameraPosition position)
    {
        public string Name { get; } = name;
        public string DeviceId { get; } = deviceId;
        public CameraPosition Position { get; } = position;
        public override string ToString() => Name;
    }

    public interface ICameraProvider
    {
        /// <summary>Empty until <see cref="RefreshAvailableCameras"/> has run, as on a device.</summary>
        IReadOnlyList<CameraInfo> AvailableCameras { get; }
        Task RefreshAvailableCameras(CancellationToken token);
    }

    sealed class CameraProvider : ICameraProvider
    {
        public IReadOnlyList<CameraInfo> AvailableCameras { get; private set; } = [];

        public Task RefreshAvailableCameras(CancellationToken token)
        {
            AvailableCameras = [new("Rear camera", "0", CameraPosition.Rear), new("Front camera", "1", CameraPosition.Front)];
            return Task.CompletedTask;
        }
    }

    public class MediaCapturedEventArgs(Stream media) : EventArgs
    {
        public Stream Media { get; } = media;
    }
}

namespace CommunityToolkit.Maui.Views
{
    public class CameraView : View
    {
        /// <summary>
        /// The image file the camera is pointed at (set by a headless host): every capture delivers
        /// its bytes until it is changed. Null means nothing is in front of the camera.
        /// </summary>
        public static string? NextCaptureFile { get; set; }

        public CameraInfo? SelectedCamera { get; set; }

        public event EventHandler<MediaCapturedEventArgs>? MediaCaptured;

        /// <summary>
        /// Reads <see cref="NextCaptureFile"/> and raises <see cref="MediaCaptured"/> on the caller's
        /// thread before the returned task completes. With no file set (or an unreadable one) the
        /// task fails and no event is raised.
        /// </summary>
        public Task CaptureImage(CancellationToken token)
        {
            try
            {
                token.ThrowIfCancellationRequested();
                var file = NextCaptureFile
                    ?? throw new InvalidOperationException("The camera has no picture to take (CameraView.NextCaptureFile is not set).");
                var bytes = File.ReadAllBytes(file);
                MediaCaptured?.Invoke(this, new MediaCapturedEventArgs(new MemoryStream(bytes, writable: false)));
                return Task.CompletedTask;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }
    }
}
