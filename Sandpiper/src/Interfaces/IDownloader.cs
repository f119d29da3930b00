/*
 * Contract for downloading a URL to a folder and file name, with OnFileDownloaded raising
 * DownloadEventArgs.
 */
using Rg.Plugins.Popup.Pages;
using System;
using static System.Net.Mime.MediaTypeNames;

namespace Sandpiper.Interfaces
{
    public interface IDownloader
    {
        event EventHandler<DownloadEventArgs> OnFileDownloaded;

        void DownloadFile(string url, string folder, string fileName);
    }

}
