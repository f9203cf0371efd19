using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater;

namespace Core.Legacy.Service.Api
{
    /// <summary>
    /// The program's updater: checks the repository for a newer release, installs it into the
    /// program's folder and schedules the program's restart.
    /// </summary>
    public sealed class Updater
    {
        private readonly AppUpdater _updater;

        /// <summary>
        /// Set once an update is installed: the program must exit, and starts again on exit.
        /// </summary>
        public bool IsRestarting { get; private set; }

        public Updater(string updateFile, string repository, string appTitle, IWebProxy proxy)
        {
            // UpdateConfig appends ".gz" itself, so "update.gz" is passed as "update". The files are
            // those of the folder this assembly stands in, also when a COM client loads it.
            var config = new UpdateConfig(appTitle, new Uri(repository), Path.GetFileNameWithoutExtension(updateFile),
                Path.GetDirectoryName(typeof(Updater).Assembly.Location));
            config.Proxy = proxy;
            _updater = new AppUpdater(config);
        }

        public bool HasUpdates()
        {
            return _updater.CheckForUpdate().Status == CheckStatus.UpdateExists;
        }

        /// <summary>
        /// Silent: installs an available update without asking and shows no messages.
        /// </summary>
        public void RunUpdate(bool silent)
        {
            var checkResult = _updater.CheckForUpdate();
            if( checkResult.Status != CheckStatus.UpdateExists )
            {
                if( !silent )
                    MessageBox.Show(checkResult.Exception != null ? checkResult.Exception.Message : checkResult.Description,
                        _updater.Config.AppTitle);
                return;
            }
            if( !silent && !_updater.AskForUpdate(checkResult) )
                return;
            var updateResult = _updater.Update(checkResult);
            if( updateResult.Status == UpdateStatus.Done )
            {
                AppUpdater.ScheduleApplicationRestartOnExit();
                IsRestarting = true;
            }
            else if( !silent )
                MessageBox.Show(updateResult.Exception.Message, _updater.Config.AppTitle);
        }
    }
}
