// Stand-in for Plugin.Media's StoreCameraMediaOptions: where the app asks the camera to keep a photo.
// The phone here keeps none, so they are only held.
namespace Plugin.Media.Abstractions
{
    public class StoreCameraMediaOptions
    {
        public string Directory { get; set; }

        public string Name { get; set; }

        public bool SaveMetaData { get; set; }

        public bool SaveToAlbum { get; set; }
    }
}
