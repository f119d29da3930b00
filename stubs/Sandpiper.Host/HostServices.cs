// Stand-ins for the services each phone platform registers with DependencyService: analytics
// (printed), the file downloader (into the host's download folder; it fails while the network is
// off) and the PDF viewer (printed).
using System;
using System.IO;
using System.Net.Http;
using Sandpiper.Analytics;
using Sandpiper.Interfaces;

namespace Sandpiper.Host
{
    public class HostAnalytics : IGAService
    {
        private readonly Action<string> _print;

        public HostAnalytics(Action<string> print)
        {
            _print = print;
        }

        public void Track_App_Page(string PageNameToTrack) => _print("analytics page " + PageNameToTrack);

        public void Track_App_Event(string GAEventCategory, string EventToTrack) => _print("analytics event " + GAEventCategory + ": " + EventToTrack);

        public void Track_App_Exception(string ExceptionMessageToTrack, bool isFatalException) => _print("analytics exception " + ExceptionMessageToTrack);
    }

    public class HostDownloader : IDownloader
    {
        private readonly string _folder;
        private readonly Action<string> _print;

        public HostDownloader(string folder, Action<string> print)
        {
            _folder = folder;
            _print = print;
        }

        public event EventHandler<DownloadEventArgs> OnFileDownloaded;

        public async void DownloadFile(string url, string folder, string fileName)
        {
            var result = new DownloadEventArgs();
            try
            {
                if (Xamarin.Essentials.Connectivity.NetworkAccess != Xamarin.Essentials.NetworkAccess.Internet) throw new HttpRequestException("the phone has no network");
                using (var client = new HttpClient())
                {
                    byte[] data = await client.GetByteArrayAsync(url);
                    string directory = Path.Combine(_folder, folder);
                    Directory.CreateDirectory(directory);
                    result.FilePath = Path.Combine(directory, fileName);
                    File.WriteAllBytes(result.FilePath, data);
                    result.FileSaved = true;
                    _print("downloaded " + result.FilePath);
                }
            }
            catch (Exception ex)
            {
                _print("download failed: " + ex.Message);
            }
            OnFileDownloaded?.Invoke(this, result);
        }
    }

    public class HostPdfViewer : IDPFViewer
    {
        private readonly Action<string> _print;

        public HostPdfViewer(Action<string> print)
        {
            _print = print;
        }

        public void OpenFile(string filePath) => _print("view " + filePath);
    }
}
