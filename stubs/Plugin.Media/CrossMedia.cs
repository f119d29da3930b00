// Stand-in for Plugin.Media's CrossMedia: the phone's camera and photo gallery. Taking or picking a
// photo hands back the image file the phone last named (the host's `photo <file>`) and uses it up;
// with none named, the user cancelled and the answer is null.
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        private static string _nextPhoto;

        public static IMedia Current { get; } = new Media();

        // The image file the next photo taken or picked is, or null to cancel.
        public static string NextPhoto
        {
            get => _nextPhoto;
            set => _nextPhoto = value;
        }

        private static Task<MediaFile> TakeNextPhoto()
        {
            string path = Interlocked.Exchange(ref _nextPhoto, null);
            return Task.FromResult(path == null ? null : new MediaFile(Path.GetFullPath(path)));
        }

        private class Media : IMedia
        {
            public bool IsCameraAvailable => true;

            public bool IsTakePhotoSupported => true;

            public bool IsPickPhotoSupported => true;

            public Task<MediaFile> PickPhotoAsync()
            {
                return TakeNextPhoto();
            }

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                return TakeNextPhoto();
            }
        }
    }
}
