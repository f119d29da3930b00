// Stand-in for Plugin.Media's MediaFile: a photo taken or picked, read from its image file.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
    public class MediaFile : IDisposable
    {
        internal MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        // The photo's bytes; the image files here need no turning.
        public Stream GetStreamWithImageRotatedForExternalStorage()
        {
            return new MemoryStream(File.ReadAllBytes(Path));
        }

        public void Dispose()
        {
        }
    }
}
