namespace Dorvanex.ApplicationUpdater.VersionFileCreation
{
  /// <summary>
  /// A single file to include in version description xml.
  /// </summary>
  public sealed class FileConfigItem : VersionFileConfigItem
  {
    public FileConfigItem(string name)
      : base(name)
    {
    }
  }
}
