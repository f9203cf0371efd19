/*
 * Defines what a downloader must provide: set up from an UpdateConfig, return the remote XML as
 * bytes, and download files either blocking or asynchronously. Async downloads report byte counts
 * and completion, cancellation or error through the two delegate events.
 */
namespace Dorvanex.ApplicationUpdater
{
    using System;

    public delegate void DownloadProgressChangedHandler(long bytesReceived, long bytesTotal);
    public delegate void DownloadFileCompletedHandler(bool cancelled, Exception error, object userState);

    public interface IUpdatesDownloader
    {
        event DownloadProgressChangedHandler DownloadProgressChanged;
        event DownloadFileCompletedHandler DownloadFileCompleted;
        void Initialize(UpdateConfig config);
        byte[] GetRemoteXmlBytes(UpdateConfig config);
        void DownloadFile(Uri remotePath, string downloadPath);
        void BeginAsyncDownload(Uri remotePath, string downloadPath, object state);
        void CancelAsync();
    }
}
