/*
 * Resolves a missing assembly by loading "<name>.dll" from the folder of the BaseKkm assembly; it
 * returns null when no such file exists there.
 */
using System;
using System.IO;
using System.Reflection;

namespace Open.Kkm.Manager.Helpers
{
  public static class AssemblyHelper
  {
    public static Assembly ResolveAssemblyToDotNetDllDir(object sender, ResolveEventArgs args)
    {
      string assemblyName = new AssemblyName(args.Name).Name;
      string dllPath = Path.Combine(Service.AppDirDotNet, assemblyName + ".dll");
      if (!File.Exists(dllPath)) return null;
      return Assembly.LoadFrom(dllPath);
    }
  }
}
