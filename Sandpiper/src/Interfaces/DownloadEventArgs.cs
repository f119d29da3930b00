using System;

namespace Sandpiper.Interfaces
{
    /// <summary>
    /// The result of IDownloader.DownloadFile.
    /// </summary>
    public class DownloadEventArgs : EventArgs
    {
        public bool FileSaved { get; set; }
        public string FilePath { get; set; }
    }
}
