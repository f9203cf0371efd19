/*
 * Lists the outcomes of applying an update: cancellation, download, checksum, backup, replace or
 * restore failures, or Done.
 */
namespace Dorvanex.ApplicationUpdater
{
    public enum UpdateStatus
    {
        Cancelled, 
        DownloadError, 
        WrongChecksum, 
        MultipleCopiesFound, 
        BackupError, 
        ReplaceError, 
        RestoreError, 
        Done
    }
}
