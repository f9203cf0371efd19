/*
 * Shows the connection profiles held by KkmManager.Current in a grid and keeps a separate
 * properties editor in step with the selected row. Every change of binding position, focused row
 * or row update pushes the current profile to PropertiesControl, and leaving a row first calls its
 * SaveChanges, so PropertiesControl must be assigned before the user moves between rows.
 * LoadProfiles must run before anything is shown, because it both binds the list and subscribes to
 * position changes. ValidateRow enforces the rules on main, fixed and duplicate-named profiles,
 * and navigator buttons route to NewItem and RemoveItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Legacy.Extensions.Win.Editors;
using DevExpress.Legacy.Extensions.Win.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanix.Extensions;
using Open.Kkm.Manager;
using Core.Legacy.Service.Api;
using Open.Kkm.Common.Enums;

namespace Dorvanex.Kkm.Manager.UI.Controls
{
    public partial class KkmListControl : XtraUserControl
    {
        //
        // Ссылка на контрол редактирования настроек подключения
        //
        public KkmPropertiesControl PropertiesControl { get; set; }

        public KkmListControl()
        {
            InitializeComponent();

            //
            // Подключим для этого репозитория иконки
            //
            riComboKkmType.AddItems4EnumWithImages<KkmType>(true);

            // TextKkm is removed after the enum items are added, so the user can never pick it;
            // ValidateRow still relies on it to recognise the fixed emulator profile.
            riComboKkmType.Items.Remove(KkmType.TextKkm);
        }

        /// <summary>
        /// для обратной совместимости
        /// </summary>
        /// <returns></returns>
        public ConnectionProfile GetCurrentItemOrDefault()
        {
            // Saves pending edits from the properties editor first, so the returned profile
            // carries them; this throws if PropertiesControl has not been assigned.
            PropertiesControl.SaveChanges();

            return CurrentItem;
        }

        /// <summary>
        /// Текущая запись грида или NULL
        /// </summary>
        // Mono raises PositionChanged with Position -1 while a new list is being bound; Current
        // throws then.
        private ConnectionProfile CurrentItem => bsProfiles.Position < 0 ? null : bsProfiles.Current as ConnectionProfile;

        private void RefreshCntProperties()
        {
            PropertiesControl?.SetDataSource(CurrentItem);
        }

        /// <summary>
        /// Подгружаем шаблоны и назначаем привязку к комбику
        /// </summary>
        public void LoadProfiles()
        {
            // Subscribing before assigning DataSource means the position change caused by the
            // binding itself already fills the properties editor.
            bsProfiles.PositionChanged += BsProfiles_PositionChanged;
            bsProfiles.DataSource = KkmManager.Current.Profiles;
        }

        /// <summary>
        /// Добавление новой записи
        /// </summary>
        public void NewItem()
        {
            gridViewProfiles.AddNewRow();
            // The new row is opened straight in the in-place edit form set in the designer.
            gridViewProfiles.ShowEditForm();
        }

        /// <summary>
        /// Необходимо сделать запись основной и перезагрузить источник данных
        /// </summary>
        /// <param name="iProfile"></param>
        public void SetAsMainProfile(ConnectionProfile iProfile)
        {
            KkmManager.Current.SetAsMainProfile(iProfile);
            // Passing false re-reads the values only; setting one profile as main can change flags
            // shown in other rows.
            bsProfiles.ResetBindings(false);
        }

        /// <summary>
        /// Удаление выбранной записи
        /// </summary>
        public void RemoveItem()
        {
            // Edits are saved before the checks, so the fixed flag and name tested below are the
            // current ones.
            var iProfile = GetCurrentItemOrDefault();

            if (iProfile == null)
            {
                Service.SetStatus(StatusType.Error, "Не выбрана ни одна ККМ");
                return;
            }

            if (iProfile.IsFixed)
            {
                Service.SetStatus(StatusType.Error, $"Данная запись '{iProfile.Name}' является фиксированной и не " +
                                                    "может быть удалена!");
                return;
            }

            // задаём Вопрос не удалять ли задание
            if (Service.Question($"Удалить текущую ККМ '{iProfile.Name}'?") ==
                System.Windows.Forms.DialogResult.Yes)
            {
                // Deletes by the grid's focused handle, which is expected to be the same row as
                // bsProfiles.Current.
                gridViewProfiles.DeleteRow(gridViewProfiles.FocusedRowHandle);
            }
        }

        private void BsProfiles_PositionChanged(object sender, EventArgs e)
        {
            RefreshCntProperties();
        }

        private void GridViewProfiles_RowUpdated(object sender, RowObjectEventArgs e)
        {
            RefreshCntProperties();
        }

        private void GridViewProfiles_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // Negative handles, such as the new-item row, clear the editor instead of showing a
            // stale profile.
            if (e.FocusedRowHandle < 0)
                PropertiesControl?.SetDataSource(null);
            else
            {
                RefreshCntProperties();
            }
        }

        private void gridViewProfiles_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            var gridView = sender.To<GridView>();

            var cntProfile = gridView.GetDataObject<ConnectionProfile>(e.RowHandle);

            //
            // Список всех профилей исключая редактируемый
            //
            var otherProfiles = KkmManager.Current.Profiles.Where(x => x.Name != cntProfile.Name);

            var colMain = gridView.Columns["IsMainProfile"];
            
            // When several checks fail, e.ErrorText keeps the last message while each failing
            // column keeps its own error mark.
            if (HasDuplicateMainInProfiles(cntProfile, otherProfiles))
            {
                e.Valid = false;
                e.ErrorText = "Невозможно сделать основными несколько касс одновременно. " +
                              "Уберите предварительно признак у другой кассы.";
                gridView.SetColumnError(colMain, e.ErrorText);
            }

            // Together with the next check this means a fixed profile must be TextKkm and named
            // exactly "Эмулятор ККМ".
            if (cntProfile.IsFixed && cntProfile.KkmType != KkmType.TextKkm)
            {
                e.Valid = false;
                e.ErrorText = "Запрещено изменять тип у фиксированной ККМ";
                gridView.SetColumnError(gridView.Columns["KkmType"], e.ErrorText);
            }

            if (cntProfile.IsFixed && cntProfile.KkmType == KkmType.TextKkm
                && cntProfile.Name != "Эмулятор ККМ")
            {
                e.Valid = false;
                e.ErrorText = "Запрещено изменять имя у стандартного эмулятора ККМ";
                gridView.SetColumnError(gridView.Columns["Name"], e.ErrorText);
            }

            // The edited profile is counted too when it is in Profiles, so a count above 1 means
            // another profile already uses the name; fixed profiles skip this check.
            if (!cntProfile.IsFixed && KkmManager.Current.Profiles.Count(x => x.Name == cntProfile.Name) > 1)
            {
                e.Valid = false;
                e.ErrorText = "Уже имеется профиль с таким же именем. Необходимо выбрать другое имя.";
                gridView.SetColumnError(gridView.Columns["Name"], e.ErrorText);
            }
        }

        /// <summary>
        /// Если в списке профилей кроме текущего создается/изменяется основной профиль,
        /// а там уже был основной
        /// </summary>
        /// <param name="iCntProfile"></param>
        /// <param name="iOtherProfiles"></param>
        /// <returns></returns>
        private static bool HasDuplicateMainInProfiles(ConnectionProfile iCntProfile,
            IEnumerable<ConnectionProfile> iOtherProfiles)
        {
            // Example: the edited profile has IsMainProfile true and one other profile also has it
            // true, so the result is true and the row is rejected; an edited profile that is not
            // main never conflicts.
            if (!iCntProfile.IsMainProfile)
                return false;

            return iOtherProfiles.Any(x => x.IsMainProfile);
        }

        private void gridViewProfiles_InvalidRowException(object sender, InvalidRowExceptionEventArgs e)
        {
            // A row that fails ValidateRow then raises an exception instead of the grid's default
            // error prompt.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.ThrowException;
        }

        private void gridViewProfiles_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            // Сохраним изменения в PropertiesControl
            PropertiesControl.SaveChanges();
        }

        private void gridControlProfiles_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // The tags come from the custom navigator buttons added in InitializeComponent; an
            // unknown tag does nothing.
            if (e.Button.Tag as string == "New")
            {
                NewItem();
            }

            if (e.Button.Tag as string == "Remove")
            {
                RemoveItem();
            }
        }
    }
}
