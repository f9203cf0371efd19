/*
 * Manages cash-register (ККМ) connection profiles through a ribbon form that pairs a profile list
 * with a properties panel. The constructor loads the profiles and binds the options. Each ribbon
 * button reads the list's current profile before acting on it. Saving always follows the same
 * chain: push the panel's edits, save the profiles, commit the options binding, then save both
 * settings stores. Guard failures either set an error status or throw, depending on the handler,
 * and the driver test buttons start an external executable.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Legacy.Extensions.Win.Common;
using Garvanix.Diagnostics;
using Garvanix.Extensions;
using Newtonsoft.Json;
using Dorvanex.Kkm.Manager.Api;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Core.Legacy.Service.Api;
using Open.Kkm.Base;
using Open.Kkm.Manager;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;
using Dorvanex.Kkm.Manager.Api.Helpers;
using OptionsKkm = Open.Kkm.Manager.Properties.OptionsKkm;

namespace Dorvanex.Kkm.Manager.UI.Modules
{
    public partial class frmKkmManager : RibbonForm
    {
        #region ИНИЦИАЛИЗАЦИЯ

        public frmKkmManager()
        {
            InitializeComponent();

            // Skipped in the designer, so that the designer never touches live settings, profile
            // storage or install lookups.
            DesignTime.DoIfRunningNormally(delegate
            {
                bsOptions.DataSource = Properties.OptionsDorvanex.Default;
                this.Text = TitleBuilder.MakeKkmManagerModuleTitle();
                this.kkmListControl.LoadProfiles();

                // The Штрих-М test button is shown only when an installed driver's test executable
                // is found at startup.
                iShowShtrih4Test.SetVisible(DetectLatestShtrihMTestExePath() != null);
            });
        }

        #endregion

        #region СОБЫТИЯ ФОРМЫ

        /// <summary>
        /// Handles the closing event and runs the full save chain.
        /// </summary>
        private void frmKkmManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close started by the user is cancelled, so the form stays open, yet the save steps
            // below still run.
            if (e.CloseReason.IsIn(CloseReason.UserClosing)) e.Cancel = true;

            // Same order as in ISaveParams_ItemClick: the panel's edits are pushed before the
            // profiles are saved, and EndEdit commits the bound options before the settings are
            // written.
            this.kkmPropertiesControl1.SaveChanges();
            KkmManager.Current.SaveProfiles();
            this.bsOptions.EndEdit();

            OptionsKkm.Default.Save();
            Properties.OptionsDorvanex.Default.Save();
        }

        #endregion
                             
        #region СОБЫТИЯ

        private void ISaveParams_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConnectionProfile current = this.kkmListControl.GetCurrentItemOrDefault();
            // Without a selected profile only a status message is shown and nothing is saved.
            if (current == null)
            {
                Service.SetStatus(StatusType.Error, "Не выбрана ни одна ККМ");
            }
            else
            {
                this.kkmPropertiesControl1.SaveChanges();
                KkmManager.Current.SaveProfiles();
                this.bsOptions.EndEdit();

                OptionsKkm.Default.Save();
                Properties.OptionsDorvanex.Default.Save();

                Service.SetStatus(StatusType.Completed, "Сохранены изменения в настройках текущей ККМ '" + current.Name + "'!");
            }
        }

        private void IOpenKkmConsole_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConnectionProfile current = this.kkmListControl.GetCurrentItemOrDefault();
            if (current == null)
            {
                Service.SetStatus(StatusType.Error, "Не выбрана ни одна ККМ");
            }
            else
            {
                var form = new frmKkmConsole();
                // The form is opened as a session first, and the profile is handed to it
                // afterwards.
                Service.OpenNewFormSession(form, "");
                form.SetConnectionProfile(current, true);
            }
        }

        private void INewKkm_ItemClick(object sender, ItemClickEventArgs e)
        {
            kkmListControl.NewItem();
        }

        private void IRemoveKkm_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConnectionProfile current = this.kkmListControl.GetCurrentItemOrDefault();
            if (current == null)
            {
                Service.SetStatus(StatusType.Error, "Не выбрана ни одна ККМ");
            }
            else if (current.IsFixed)
            {
                Service.SetStatus(StatusType.Error, "Данная запись '" + current.Name + "' является фиксированной и не может быть удалена!");
            }
            else
            {
                // Removal happens only if the user answers Yes.
                if (Service.Question("Удалить текущую ККМ '" + current.Name + "'?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    kkmListControl.RemoveItem();
                }
            }
        }

        private void IResetParamsToDefault_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConnectionProfile current = this.kkmListControl.GetCurrentItemOrDefault();
            if (current == null) Service.SetStatus(StatusType.Error, "Не выбрана ни одна ККМ ");
            else
            {
                // Resets the panel's connection parameters to their defaults for the selected
                // profile.
                this.kkmPropertiesControl1.ResetToDefault(true);
                Service.SetStatus(StatusType.Completed, "Параметры соедиенения сброшены!");
            }
        }

        private void iTestKkmConnection_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConnectionProfile current = this.kkmListControl.GetCurrentItemOrDefault();
            // These guards throw rather than set a status. The type and connection string are
            // checked because creating and connecting the device needs both.
            if (current == null) throw new Exception("Не выбрана касса");
            if (current.KkmType == null) throw new Exception("У данной кассы не выбран тип");
            if (current.ConnectionString.IsNullOrWhitespace()) throw new Exception("У данной кассы не заданы параметры соединения");

            BaseKkm kkm = KkmManager.Current.CreateKkm(current);
            // The test is a plain connect followed by disconnect. The success message is reached
            // only if neither call throws.
            kkm.Connect(current.Name, current.ConnectionString, ForceYesNo.Default);
            kkm.Disconnect();
            Service.ShowMessage(StatusType.OperationCompleted, $"Соединение с ККМ '{current}' типа '{current.KkmType.DescriptionAttr()}' успешно проверено!", true, true);
        }

        private void iSetAsMainProfile_ItemClick(object sender, ItemClickEventArgs e)
        {
            ConnectionProfile current = this.kkmListControl.GetCurrentItemOrDefault();
            // Unlike the save and remove buttons, a missing selection throws here.
            if (current == null) throw new Exception("Не выбрана касса");

            this.kkmListControl.SetAsMainProfile(current);

            Service.ShowMessage(StatusType.OperationCompleted, $"Касса '{current}' назначена основной!", true, true);
        }

        private void iShowAtol10Test_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Default location of the АТОЛ 10 test utility, under the application directory.
            string filePath = Path.Combine(Service.AppDir, "AtolDriver10_x86", "fptr10_t.exe");

            ConnectionProfile profile = this.kkmListControl.GetCurrentItemOrDefault();
            // Only an Atol10 profile can override the path: its ConnectionString is parsed as JSON
            // settings, and a non-empty CustomDriverDir replaces the directory.
            if (profile != null && profile.KkmType == KkmType.Atol10)
            {
                var settings = JsonConvert.DeserializeObject<BaseKkmSettings>(profile.ConnectionString, JsonHelper.DefaultSettings());
                if (settings != null && settings.CustomDriverDir.IsNotNullOrEmpty()) filePath = Path.Combine(settings.CustomDriverDir.AutoAddSlash(), "fptr10_t.exe");
            }

            // A missing file throws instead of starting the process.
            if (!File.Exists(filePath)) throw new Exception($"Файл '{filePath}' не найден!");

            Process.Start(filePath);
        }

        private void iShowShtrih4Test_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The detected path may be null when no supported driver install is found.
            string filePath = DetectLatestShtrihMTestExePath();

            ConnectionProfile profile = this.kkmListControl.GetCurrentItemOrDefault();
            // A ShtrihM profile with CustomDriverDir in its JSON settings overrides the detected
            // path. In that case DrvFRTst.exe is looked for in that directory, even when detection
            // found nothing.
            if (profile != null && profile.KkmType == KkmType.ShtrihM)
            {
                var settings = JsonConvert.DeserializeObject<BaseKkmSettings>(profile.ConnectionString, JsonHelper.DefaultSettings());
                if (settings != null && settings.CustomDriverDir.IsNotNullOrEmpty()) filePath = Path.Combine(settings.CustomDriverDir.AutoAddSlash(), "DrvFRTst.exe");
            }

            // A null path makes File.Exists return false, so the exception text then shows an
            // empty file name.
            if (!File.Exists(filePath)) throw new Exception($"Файл '{filePath}' не найден!");

            Process.Start(filePath);
        }

        private string DetectLatestShtrihMTestExePath()
        {
            // Tries the 4.15 driver install first and falls back to 4.14 only when no path is
            // returned.
            string installPath = InstallHelper.GetInstallPath("ШТРИХ-М: Драйвер ФР 4.15");
            if (installPath.IsNullOrEmpty()) installPath = InstallHelper.GetInstallPath("ШТРИХ-М: Драйвер ФР 4.14");
            // A path that is reported but missing on disk counts as not installed.
            if (installPath.IsNotNullOrEmpty() && Directory.Exists(installPath))
            {
                string filePath = Path.Combine(installPath, "Bin", "DrvFRTst.exe");
                // Returns Bin\DrvFRTst.exe under the install folder, or null if that file is
                // absent.
                return File.Exists(filePath) ? filePath : null;
            }

            return null;
        }

        #endregion
    }
}
