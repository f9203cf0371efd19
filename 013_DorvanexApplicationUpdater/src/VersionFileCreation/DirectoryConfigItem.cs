namespace Dorvanex.ApplicationUpdater.VersionFileCreation
{
  /// <summary>
  /// A directory whose files are included in version description xml.
  /// </summary>
  public sealed class DirectoryConfigItem : VersionFileConfigItem
  {
    public DirectoryConfigItem(string name)
      : base(name)
    {
    }
  }
}
