using System.Collections.Generic;

namespace Dorvanex.ApplicationUpdater.VersionFileCreation
{
  using Internal;

  /// <summary>
  /// Files and directories information to include in version description xml.
  /// </summary>
  public class VersionFileConfig
  {
    /// <summary>
    /// Filled by the reader in document order; an empty IncludeItems element leaves it empty.
    /// </summary>
    public readonly List<VersionFileConfigItem> IncludeItems = new List<VersionFileConfigItem>();

    /// <summary>
    /// Null unless the settings file has a Discontinuation element.
    /// </summary>
    public Discontinuation Discontinuation;
  }
}
