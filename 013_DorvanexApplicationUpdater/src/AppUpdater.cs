/*
 * Wraps the whole update flow around one downloader: the constructor creates a web downloader and
 * initializes it with the config. CheckForUpdate produces a CheckResult, AskForUpdate may show it
 * to the user, and Update takes that same CheckResult. Update cleans the working directories under
 * the root path both before and after the update is performed.
 */
using System;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater.ApplicationRestarting;
using Dorvanex.ApplicationUpdater.Internal;
using Dorvanex.ApplicationUpdater.UI;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class AppUpdater
    {
        private IUpdatesDownloader _impl;

        public readonly UpdateConfig Config;

        public AppUpdater(UpdateConfig config)
        {
            _impl = new WebUpdatesDownloader();
            Config = config;
            _impl.Initialize(Config);
        }

        public event Action BeforeReplaceFiles;

        public void SetCustomDownloader(IUpdatesDownloader downloader)
        {
            _impl = downloader;
        }

        public CheckResult CheckForUpdate()
        {
            return new UpdateChecker(_impl, Config).Check();
        }

        public bool AskForUpdate(CheckResult checkResult)
        {
            using (var updateAcceptForm = new AppUpdateAcceptForm(Config, checkResult))
                return updateAcceptForm.ShowDialog() == DialogResult.Yes;
        }

        public UpdateResult Update(CheckResult checkResult)
        {
            // This first cleanup rethrows errors, so a leftover directory that cannot be cleared
            // stops the update before anything runs. The cleanup in finally swallows errors, so it
            // never replaces the update's own result or exception.
            AppUpdater.Cleanup(true, Config.Directories.RootPath);
            try
            {
                var updatePerformer = UpdatePerformerBase.Create(_impl, Config, checkResult);
                // The handlers are copied at this moment, so handlers added to BeforeReplaceFiles
                // later do not reach this performer.
                if( BeforeReplaceFiles != null ) updatePerformer.BeforeReplaceFiles += BeforeReplaceFiles;
                return updatePerformer.Perform();
            }
            finally
            {
                AppUpdater.Cleanup(false, Config.Directories.RootPath);
            }
        }

        public static void Cleanup(bool throwOnError, string customRootPath = null)
        {
            try
            {
                new Directories(customRootPath).Cleanup();
            }
            catch
            {
                if(throwOnError) throw;
            }
        }

        public static void ScheduleApplicationRestartOnExit(params string[] args)
        {
            Logger.Write("Запланирован перезапуск приложения с аргументами: " + string.Join(",", args));
            // The arguments are captured for the exit handler, and each call adds one more
            // handler.
            AppDomain.CurrentDomain.ProcessExit +=
                (s, e) => ApplicationRestarter.RunRestarter(args);
        }
    }
}
