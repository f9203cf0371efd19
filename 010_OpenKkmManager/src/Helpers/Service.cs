/*
 * Finds the folder that holds the assembly defining BaseKkm.
 */
using System.IO;
using System.Reflection;
using Open.Kkm.Base;

namespace Open.Kkm.Manager.Helpers
{
  public static class Service
  {
    public static string AppDirDotNet { get { return Path.GetDirectoryName(Assembly.GetAssembly(typeof(BaseKkm)).Location); } }
  }
}
