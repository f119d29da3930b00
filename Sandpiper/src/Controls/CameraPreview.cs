using System;
using Xamarin.Forms;

namespace Sandpiper.Controls
{
    /// <summary>
    /// The camera's live picture; the platform draws it and raises PictureFinished with the photo
    /// taken and the file it was saved to.
    /// </summary>
    public class CameraPreview : View
    {
        public event Action<byte[], string> PictureFinished;
    }
}
