/*
 * Abstracts a remote file store: ensure it exists, then get, put or delete named files.
 */
namespace Dorvanex.ApplicationUpdater.Publishing
{
    using System.IO;

    public interface IUpdatesPublisher
    {
        void EnsureRemoteStore();
        Stream GetRemoteFile(string name);
        void PutRemoteFile(string name, Stream fileStream);
        void DeleteRemoteFile(string name);
    }
}
