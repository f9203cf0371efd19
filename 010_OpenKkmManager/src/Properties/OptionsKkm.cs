/*
 * Exposes SettingsOpenKkm.Default under the name OptionsKkm.Default.
 */
namespace Open.Kkm.Manager.Properties
{
  public static class OptionsKkm
  {
    public static SettingsOpenKkm Default
    {
      get
      {
        return SettingsOpenKkm.Default;
      }
    }

  }
}
