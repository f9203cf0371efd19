using System;
using System.Linq;
using System.Runtime.InteropServices;

using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Helpers;

using Open.Kkm.Manager;
using AssemblyHelper = Open.Kkm.Manager.Helpers.AssemblyHelper;

namespace Open.Kkm.Com
{
    /// <summary>
    /// COM-visible entry point for profile lookup, launching the KkmManager utility and checking
    /// for updates. Every member forwards to KkmManager.Current, and none of them catches
    /// exceptions, so any failure goes straight to the COM caller.
    /// </summary>
    [
        ClassInterface(ClassInterfaceType.None),
        Guid("08A2874C-4CF8-4C92-BD80-C1CF5982FCFA"),
        ProgId("Open.Kkm.Com.OpenComKkmManager")
    ]
    public class OpenComKkmManager : IOpenKkmComManagerInterface
    {
        public OpenComKkmManager()
        {
            // Registered on every construction, so each new instance adds one more handler to the
            // same AppDomain. Dependent assemblies are resolved from the handler's directory,
            // which lets the component load even when the host process starts in another folder.
            AppDomain.CurrentDomain.AssemblyResolve += AssemblyHelper.ResolveAssemblyToDotNetDllDir;
        }

        /// <summary>
        /// Список профилей соединений
        /// </summary>
        public string[] GetAvalibleConnectionNames()
        {
            var profiles = KkmManager.Current.GetProfileNames();
            // COM clients get a plain array, so whatever collection the manager returns is copied
            // into a string[] here.
            return profiles.ToArray();
        }

        /// <summary>
        /// Тип ККМ
        /// </summary>
        public KkmType GetKkmType(string iProfileName)
        {
            return KkmManager.Current.GetKkmType(iProfileName);
        }

        /// <summary>
        /// Имя профиля соединения с ККМ-эмулятором службы АПК
        /// </summary>
        public string GetDefaultEmulatorKkmProfile()
        {
            return KkmManager.Current.GetDefaultEmulatorKkmProfile();
        }

        /// <summary>
        /// Путь к программе KkmManager (алиас для <see cref="Service.AppDir"/>)
        /// </summary>
        public string GetAppDir()
        {
            // Alias for Service.AppDir. It needs no connection and no profile.
            return Service.AppDir;
        }

        /// <summary>
        /// Запуск утилиты KkmManager
        /// </summary>
        public void RunKkmManager(string iArguments)
        {
            KkmManager.Current.RunKkmManager(iArguments);
        }

        /// <summary>
        /// Запуск обновления KkmManagerServer
        /// </summary>
        public void RunUpdate(bool iSilent)
        {
            KkmManager.Current.RunUpdate(iSilent);
        }

        /// <summary>
        /// Проверка наличия новой версии KkmManagerServer
        /// </summary>
        public bool HasUpdates()
        {
            return KkmManager.Current.HasUpdates();
        }
    }
}
