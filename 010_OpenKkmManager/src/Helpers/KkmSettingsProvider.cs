/*
 * Settings provider that keeps its settings in the file "OpenKkm.settings", inside the folder that
 * holds the BaseKkm assembly.
 */
using JalviRa.Classes;

namespace Open.Kkm.Manager.Helpers
{
  public class KkmSettingsProvider : PortableSettingsProvider
  {
    public override string Name
    {
      get { return "KkmSettingsProvider"; }
    }

    public override string GetAppSettingsPath()
    {
      return Service.AppDirDotNet;
    }

    public override string GetAppSettingsFilename()
    {
      return "OpenKkm.settings";
    }
  }
}
