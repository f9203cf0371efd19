namespace Dorvanex.ApplicationUpdater.VersionFileCreation
{
  /// <summary>
  /// Represent file or directory to include in version description xml.
  /// </summary>
  public abstract class VersionFileConfigItem
  {
    /// <summary>
    /// Taken verbatim from the element text; the reader does not trim or validate it.
    /// </summary>
    public readonly string Name;

    public bool Optional;

    public string ContentType;

    /// <summary>
    /// Only subclasses such as file and directory items create instances.
    /// </summary>
    protected VersionFileConfigItem(string name)
    {
      this.Name = name;
    }
  }
}
