// Stand-in for Plugin.Media's IMedia: what the app asks of the camera and the photo gallery.
using System.Threading.Tasks;

namespace Plugin.Media.Abstractions
{
    public interface IMedia
    {
        bool IsCameraAvailable { get; }

        bool IsTakePhotoSupported { get; }

        bool IsPickPhotoSupported { get; }

        Task<MediaFile> PickPhotoAsync();

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }
}
