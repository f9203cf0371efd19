/*
 * Implements IUpdatesDownloader over one CompressingWebClient created in Initialize, which must
 * run before any other call. The synchronous calls fetch the manifest bytes and single files. The
 * asynchronous call starts a download whose progress and completion are raised again as this
 * class's events.
 */
using System;
using Dorvanex.ApplicationUpdater.Internal;

namespace Dorvanex.ApplicationUpdater
{
    /// <summary>
    /// Downloads the manifest and the files from UpdateRoot over HTTP, through the proxy of the
    /// config (see UpdateConfig.Proxy).
    /// </summary>
    public sealed class WebUpdatesDownloader : IUpdatesDownloader
    {
        private CompressingWebClient _client;

        public event DownloadProgressChangedHandler DownloadProgressChanged;
        public event DownloadFileCompletedHandler DownloadFileCompleted;

        public void Initialize(UpdateConfig config)
        {
            _client = new CompressingWebClient(config.GetProxy());
            // Only plain values are passed on, so subscribers never see WebClient types. The null
            // check skips raising the event when nobody subscribed.
            _client.DownloadProgressChanged += (s, e) =>
            {
                if( DownloadProgressChanged != null ) DownloadProgressChanged(e.BytesReceived, e.TotalBytesToReceive);
            };
            _client.DownloadFileCompleted += (s, e) =>
            {
                // UserState is the state given to BeginAsyncDownload, which lets a handler tell
                // which download finished.
                if( DownloadFileCompleted != null ) DownloadFileCompleted(e.Cancelled, e.Error, e.UserState);
            };
        }

        public byte[] GetRemoteXmlBytes(UpdateConfig config)
        {
            // The manifest's address is the repository path of UpdateXmlFile's file name. The
            // whole body is returned in memory.
            return _client.DownloadData(config.GetRemotePath(config.UpdateXmlFile.FileName));
        }

        public void DownloadFile(Uri remotePath, string downloadPath)
        {
            _client.DownloadFile(remotePath, downloadPath);
        }

        public void BeginAsyncDownload(Uri remotePath, string downloadPath, object state)
        {
            // WebClient allows one pending asynchronous operation at a time. Starting another
            // while one runs throws NotSupportedException.
            _client.DownloadFileAsync(remotePath, downloadPath, state);
        }

        public void CancelAsync()
        {
            _client.CancelAsync();
        }
    }
}
