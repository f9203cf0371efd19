/*
 * Runs the KKM console module, a ribbon form that drives one cash register connection held in the
 * Kkm field. SetConnectionProfile builds that connection from a profile, and every ribbon and
 * dock-panel handler then guards on it in the same order: a null Kkm throws, a disconnected Kkm
 * shows a warning and returns, and state-specific checks on Kkm.Status follow. After a command
 * reaches the device, RefreshKkmStateButtons copies status, the current check and the virtual tape
 * back into the panels. The new-position and new-payment editors are bound to plain objects
 * through binding sources. Their Reset methods swap those objects, and the add and pay handlers
 * read them back from the binding source's Current.
 */
using System.Linq;
using Garvanix.Extensions;
using Open.Kkm.Base;
using Open.Kkm.Manager;
using JalviRa.Helpers;
using Enums = Open.Kkm.Common.Enums;
using Tests = Open.Kkm.Base.Tests;
using Params = Open.Kkm.Base.Params;

namespace Dorvanex.Kkm.Manager.UI.Modules
{
  /// <summary>
  /// Форма модуля ККМ (пул)
  /// </summary>
  public partial class frmKkmConsole : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    /// <summary>
    /// Профиль соединения с ККМ
    /// </summary>
    private ConnectionProfile _profile;
    /// <summary>
    /// Соединениие с ККМ
    /// </summary>
    private BaseKkm Kkm = null;

    /// <summary>
    /// Конструктор
    /// </summary>
    public frmKkmConsole()
    {
      // Must run first, because every control and binding source used below is created there.
      InitializeComponent();

      // The runtime setup is handed as a delegate to DesignTime.DoIfRunningNormally instead of
      // running inline, so the form can still be built by that path without touching settings, KKM
      // enums or the data objects.
      Garvanix.Diagnostics.DesignTime.DoIfRunningNormally
      (
        delegate
        {
          // Binds the options source to the shared settings instance. frmKkmConsole_FormClosing
          // commits and saves this same Default object.
          bsOptions.DataSource = Dorvanex.Kkm.Manager.Properties.OptionsDorvanex.Default;

          // Passing null builds the title before any profile exists. SetConnectionProfile rebuilds
          // it later with the profile name.
          Text = Dorvanex.Kkm.Manager.Api.TitleBuilder.MakeKkmConsoleModuleTitle(null);

          // Menus are filled once per form instance, so calling these again would add duplicate
          // items.
          FillTestsMenu();
          FillReportsMenu();
          FillKkmDialogsMenu();

          // OnPropertyChanged is requested for both data layouts, so an edit reaches the bound
          // object as it is typed. The button handlers read bsNewPosition.Current and
          // bsNewKkmCheckPayment.Current without the user first leaving the field.
          Api.Helpers.DxHelper.SetDataSourceUpdateMode(dataLayoutControlNewPosition, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
          Api.Helpers.DxHelper.SetDataSourceUpdateMode(dataLayoutControlNewPayment, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

          // Kkm is still null here, so this clears the status grid and the check view and leaves
          // the tape untouched.
          RefreshKkmStateButtons();

          // Seeds the editors with fresh objects. The payment starts with cash as its type because
          // ResetNewPayment(null) fills in a missing PaymentType.
          ResetNewPosition(false);
          ResetNewPayment(null);
          ResetNewParam();
        }
      );
    }

    /// <summary>
    /// Заполняет меню тестов
    /// </summary>
    private void FillTestsMenu()
    {
      // ReportType values are split by KkmTestManager.IsTest. Those that pass go under the tests
      // menu here, and the rest go under the reports menu in FillReportsMenu, so each value
      // appears in exactly one of the two.
      foreach (var testKind in EnumHelper.GetValues<Enums.ReportType>().Where(x => Tests.KkmTestManager.IsTest(x)))
      {
        // The menu caption comes from the enum value's description attribute.
        var s = testKind.DescriptionAttr();
        // A C# foreach variable is fresh on each pass, so each lambda keeps its own testKind and
        // every item runs its own test.
        DevExpress.Legacy.Extensions.Win.Menu.MenuHelper.AddSubMenuItem(iKkmTests.ItemLinks, s, (object sender, DevExpress.XtraBars.ItemClickEventArgs e) => { RunTest(testKind); });
      }
    }

    /// <summary>
    /// Заполняет меню отчетов
    /// </summary>
    private void FillReportsMenu()
    {
      // The complement of the filter in FillTestsMenu, using the same IsTest predicate.
      foreach (var reportType in EnumHelper.GetValues<Enums.ReportType>().Where(x => !Tests.KkmTestManager.IsTest(x)))
      {
        var s = reportType.DescriptionAttr();
        DevExpress.Legacy.Extensions.Win.Menu.MenuHelper.AddSubMenuItem(iReports.ItemLinks, s, (object sender, DevExpress.XtraBars.ItemClickEventArgs e) => { MakeReport(reportType); });
      }
    }

    /// <summary>
    /// Заполняет меню диалогов ККМ
    /// </summary>
    private void FillKkmDialogsMenu()
    {
      // Every KkmDialogKind value gets an item, with no filtering.
      foreach (var dialogKind in EnumHelper.GetValues<Enums.KkmDialogKind>())
      {
        var s = dialogKind.DescriptionAttr();
        DevExpress.Legacy.Extensions.Win.Menu.MenuHelper.AddSubMenuItem(iKkmDialogs.ItemLinks, s, (object sender, DevExpress.XtraBars.ItemClickEventArgs e) => { ShowKkmDialog(dialogKind); });
      }
    }

    /// <summary>
    /// Создать отчет
    /// </summary>
    /// <param name="iReportType">Тип отчета</param>
    private void MakeReport(Enums.ReportType iReportType)
    {
      // Menu items exist from construction, before any profile is set, so clicking one at that
      // point reaches this throw.
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // The refresh that follows shows the new status and the tape text produced by the report.
      Kkm.MakeReport(iReportType);
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнена генерация отчета {(iReportType.DescriptionAttr())}", true, true);
    }

    /// <summary>
    /// Отобразить диалог ККМ
    /// </summary>
    /// <param name="iDialogKind">Тип диалога</param>
    private void ShowKkmDialog(Enums.KkmDialogKind iDialogKind)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      // The dialog's return value is kept in r and not read again.
      var r = Kkm.ShowDialog(iDialogKind);
    }

    /// <summary>
    /// Запустить тест
    /// </summary>
    /// <param name="iTestKind">Тип теста</param>
    private void RunTest(Enums.ReportType iTestKind)
    {
      // Same guards as MakeReport: a null Kkm throws, and a disconnected one warns and returns.
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // A new test manager is built around the current Kkm on every call, so none is kept between
      // tests.
      var testManager = new Tests.KkmTestManager(Kkm);
      testManager.RunTest(iTestKind);
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнен тест {(iTestKind.DescriptionAttr())}", true, true);
    }

    /// <summary>
    /// Задать профиль соединения с ККМ
    /// </summary>
    /// <param name="iProfile">Профиль</param>
    /// <param name="iAutoConnect">Автоматически соединиться с ККМ</param>
    public void SetConnectionProfile(ConnectionProfile iProfile, bool iAutoConnect)
    {
      _profile = iProfile;
      // The null-conditional passes a null name when iProfile is null.
      Text = Dorvanex.Kkm.Manager.Api.TitleBuilder.MakeKkmConsoleModuleTitle(_profile?.Name);

      // Replaces the connection object outright. The form works from this point with the KKM that
      // KkmManager.Current creates for the profile.
      Kkm = KkmManager.Current.CreateKkm(_profile);

      // Auto-connect goes through the ribbon button's click, so it runs the same
      // IConnectToKkm_ItemClick guards, connection and success message as a manual click.
      if (iAutoConnect)
        IConnectToKkm.PerformClick();

      // Also covers the case without auto-connect, for example showing the tape of the newly
      // created Kkm while it is not connected.
      RefreshKkmStateButtons();
    }

    /// <summary>
    /// Событие - Закрытие формы
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void frmKkmConsole_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
      // Disconnects through the ribbon item, reusing IDisconnectFromKkm_ItemClick and its message.
      // It is skipped when no Kkm exists or it is already disconnected, which avoids that
      // handler's throw or warning.
      if ((Kkm != null) && Kkm.IsConnected())
        iDisconnectFromKkm.PerformClick();

      // EndEdit commits any pending edit on the bound options before Save writes the same Default
      // instance.
      bsOptions.EndEdit();
      Properties.OptionsDorvanex.Default.Save();
    }
    /// <summary>
    /// Событие - Новая сессия
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iNewSession_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Opens another independent console form, with its own Kkm field, through the host service,
      // passing an empty string.
      Core.Legacy.Service.Api.Service.OpenNewFormSession(new frmKkmConsole(), "");
    }
    /// <summary>
    /// Событие - Закрыть
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Событие - Подключиться к ККМ
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void IConnectToKkm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      // A second connect is refused with a message instead of calling Connect again.
      if (Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Connection, $@"Соединение с ККМ '{_profile.Name}' УЖЕ установлено!", true, true);
        return;
      }

      // Uses the profile's name and connection string. This relies on _profile having been set by
      // SetConnectionProfile.
      Kkm.Connect(_profile.Name, _profile.ConnectionString);
      // After a successful connect this fills the status grid and binds the check view to
      // Kkm.CntCheck.
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Connection, $@"Соединение с ККМ '{_profile.Name}' установлено успешно!", true, true);
    }

    /// <summary>
    /// Тест
    /// </summary>
    private void Test()
    {
      // Runs the DebugTest report type through RunTest with its guards, then rebinds the check
      // view to the KKM's current check.
      RunTest(Enums.ReportType.DebugTest);
      kkmCheckControl1.SetDataSource(Kkm.CntCheck);
    }

    /// <summary>
    /// Событие - Закрыть сессию с ККМ
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void IDisconnectFromKkm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      // Disconnecting an already closed connection only warns, so FormClosing checks IsConnected
      // before clicking this item.
      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // The refresh after disconnecting clears the status grid and the check view, but the tape
      // still shows Kkm's virtual tape.
      Kkm.Disconnect();
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Закрыто соединение с ККМ '{_profile.Name}'!", true, true);
    }

    /// <summary>
    /// Обновить состояния кнопок на панелях модуля
    /// </summary>
    private void RefreshKkmStateButtons()
    {
      // Three cases. With no Kkm, or with a disconnected one, the status grid and the check view
      // are cleared. With a connected Kkm, the grid shows Kkm.Status and the check view binds to
      // Kkm.CntCheck.
      if (Kkm is null)
      {
        propertyGridControl1.SelectedObject = null;
        kkmCheckControl1.SetDataSource(null);
      }
      else if (!Kkm.IsConnected())
      {
        propertyGridControl1.SelectedObject = null;
        kkmCheckControl1.SetDataSource(null);
      }
      else if (Kkm.IsConnected())
      {
        propertyGridControl1.SelectedObject = Kkm.Status;
        // Forces the grid to re-read every property, so values that changed inside the same Status
        // object are redrawn.
        propertyGridControl1.RefreshAllProperties();
        kkmCheckControl1.SetDataSource(Kkm.CntCheck);
      }

      // The tape is reloaded whenever a Kkm exists, whether it is connected or not.
      if (Kkm != null)
      {
        memoTape.Text = Kkm.GetVirtualTape();
        // Scrolls the read-only memo to the caret, so the view jumps after the text is replaced.
        memoTape.ScrollToCaret();
      }
    }

    /// <summary>
    /// Событие - Отменить чек
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iCancelCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // Cancel and close both require an open check according to Kkm.Status. Without one they warn
      // and return before the device is called.
      if (!Kkm.Status.HasOpenedCheck)
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо сначала открыть чек!", true, true);
        return;
      }

      Kkm.CancelCheck();
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнена отмена чека!", true, true);
    }

    /// <summary>
    /// Событие - Закрыть чек
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iCloseCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      if (!Kkm.Status.HasOpenedCheck)
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо сначала открыть чек!", true, true);
        return;
      }

      // The refresh after closing rebinds the check view to whatever Kkm.CntCheck holds now.
      Kkm.CloseCheck();
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнено закрытие чека!", true, true);

    }

    /// <summary>
    /// Событие - Открыть смену
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenSmena_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");


      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // A shift can be opened only from the Closed state. Opened or Expired shifts are refused
      // here.
      if (Kkm.Status.SmenaState != Enums.SmenaState.Closed)
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Текущая смена не является закрытой!", true, true);
        return;
      }

      Kkm.OpenSmena();
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнено открытие смены!", true, true);
    }

    /// <summary>
    /// Событие - Закрыть смену
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iCloseSmena_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // Closing is allowed from Expired as well as Opened, so an expired shift can still be
      // closed.
      if (!Kkm.Status.SmenaState.IsIn(Enums.SmenaState.Expired, Enums.SmenaState.Opened))
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Текущая смена не является открытой или истекшей!", true, true);
        return;
      }

      Kkm.CloseSmena();
      RefreshKkmStateButtons();

      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнено закрытие смены!", true, true);
    }

    /// <summary>
    /// Открыть чек заданного типа
    /// </summary>
    /// <param name="iCheckType">Тип чека</param>
    private void OpenCheck(Enums.CheckType iCheckType)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // Checks run in order: an open check is refused first, then an expired shift, then a closed
      // shift. Any other shift state lets OpenCheck proceed.
      if (Kkm.Status.HasOpenedCheck)
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"На кассе уже имеется открытый чек!", true, true);
        return;
      }

      if (Kkm.Status.SmenaState == Enums.SmenaState.Expired)
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Текущая смена истекла!", true, true);
        return;
      }

      if (Kkm.Status.SmenaState == Enums.SmenaState.Closed)
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Текущая смена закрыта!", true, true);
        return;
      }

      Kkm.OpenCheck(iCheckType);
      RefreshKkmStateButtons();

      // The message names the check type by its description attribute.
      Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Success, $@"Выполнено открытие чека типа '{iCheckType.DescriptionAttr()}'!", true, true);
    }

    /// <summary>
    /// Событие - Открыть чек (продажа/прихода)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckPrihod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      // Each of the eight submenu handlers below maps one ribbon item to one CheckType and shares
      // every guard in OpenCheck.
      OpenCheck(Enums.CheckType.Sell);
    }

    /// <summary>
    /// Событие - Открыть чек (возврат продажи/прихода)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckVozvratPrihod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.Return);
    }

    /// <summary>
    /// Событие - Открыть чек (расход)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckRashod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.Buy);
    }

    /// <summary>
    /// Событие - Открыть чек (возврат расхода)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckVozvratRashod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.BuyReturn);
    }

    /// <summary>
    /// Событие - Открыть коррекционный чек (продажа/прихода)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckCorrectionPrihod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.SellCorrection);
    }

    /// <summary>
    /// Событие - Открыть коррекционный чек (возврат продажи/прихода)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckCorrectionVozratPrihod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.ReturnCorrection);
    }

    /// <summary>
    /// Событие - Открыть коррекционный чек (расход)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckCorrectionRashod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.BuyCorrection);
    }

    /// <summary>
    /// Событие - Открыть коррекционный чек (возврат расхода)
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iOpenCheckCorrectionVozratRashod_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      OpenCheck(Enums.CheckType.BuyReturnCorrection);
    }

    /// <summary>
    /// Событие - [Обновить статус ККМ]
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void dockPanelStatus_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
    {
      // Header buttons are told apart by caption text, so renaming a button in the designer
      // silently disables its branch.
      if (e.Button.Properties.Caption.ContainsAnyNoCase(@"Обновить"))
      {
        if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");


        if (!Kkm.IsConnected())
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
          return;
        }

        // Passes the StatusRefreshType enum's zero value.
        Kkm.RefreshStatus(default(Enums.StatusRefreshType));
        RefreshKkmStateButtons();

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.None, $@"Выполнено обновление статуса ККМ!", true, true);
      }
    }
    /// <summary>
    /// Событие - [Добавить позицию]
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void dockPanelNewPosition_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
    {
      // The three captions of this panel are "Добавить позицию", "Сгенерировать тестовые данные"
      // and "Очистить поля". Each matches only its own branch: the first needs both words, the
      // second both fragments, and the third the fragment of "очистить".
      if (e.Button.Properties.Caption.ContainsAllNoCase("Добавить", "позицию"))
      {
        if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");


        if (!Kkm.IsConnected())
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
          return;
        }

        if (!Kkm.Status.HasOpenedCheck)
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо сначала открыть чек!", true, true);
          return;
        }

        // Reads the object currently bound to the editors. It stays bound afterwards, so the
        // fields keep their values and the same position can be added again.
        var kkmCheckPosition = bsNewPosition.Current.To<KkmCheckPosition>();

        Kkm.RegisterPosition(kkmCheckPosition);

        // Only the check view is rebound. The status grid and the tape stay as they were until the
        // next RefreshKkmStateButtons call.
        kkmCheckControl1.SetDataSource(Kkm.CntCheck);

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"Позиция {kkmCheckPosition.ToShortString()} добавлена в открытый чек!", true, true);
      }
      else
      if (e.Button.Properties.Caption.ContainsAllNoCase("генериров", "тестовы"))
      {
        // Swaps in a new position filled by FillViaTestData and then reads it back from the
        // binding source to report it.
        ResetNewPosition(true);

        var kkmCheckPosition = bsNewPosition.Current.To<KkmCheckPosition>();

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"Сгенерированы тестовые данные: позиция {kkmCheckPosition.ToShortString()}!", true, true);
      }
      else
      if (e.Button.Properties.Caption.ContainsAllNoCase("очистит"))
      {
        // Binds a new empty position and drops the previous values.
        ResetNewPosition(false);

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.None, $@"Поля по новой позиции очищены!", true, true);
      }
    }
    /// <summary>
    /// Сбросить позицию для фискализации
    /// </summary>
    /// <param name="iTestData">Добавить тестовые данные</param>
    private void ResetNewPosition(bool iTestData)
    {
      // A new object is created every time instead of clearing the old one, so a position already
      // passed to RegisterPosition is not reused by the editor.
      var kkmCheckPosition = new KkmCheckPosition();
      if (iTestData)
        kkmCheckPosition.FillViaTestData();
      bsNewPosition.DataSource = kkmCheckPosition;
    }

    /// <summary>
    /// Сбросить информацию о параметре
    /// </summary>
    private void ResetNewParam()
    {
      // Binds a fresh KkmParam to the parameter editor through its SetDataSource.
      var kkmParam = new Params.KkmParam();
      kkmParamControl.SetDataSource(kkmParam);
    }

    /// <summary>
    /// Сбросить информацию об оплате
    /// </summary>
    /// <param name="iTargetMoney">Целевые средства</param>
    private void ResetNewPayment(double? iTargetMoney)
    {
      // With null, a brand-new payment replaces the current one. With a value, the object already
      // bound is reused, so a payment type the user already chose is kept. For example, a
      // remaining sum of 150.5 with card selected yields card, 150.5.
      var kkmCheckPayment = (iTargetMoney is null) ? new KkmPayment() : bsNewKkmCheckPayment.Current.To<KkmPayment>();
      if (iTargetMoney != null)
        kkmCheckPayment.Sum = (double)iTargetMoney;
      // Fills in cash only when no type is set. A fresh KkmPayment therefore starts as cash, and
      // an existing choice is left alone.
      if (kkmCheckPayment.PaymentType == null)
        kkmCheckPayment.PaymentType = Enums.PaymentType.Nalichnimi;
      // Rebinding the object makes the editors show the new Sum.
      bsNewKkmCheckPayment.DataSource = kkmCheckPayment;
    }

    /// <summary>
    /// Событие - Новая-оплата
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void dockPanelNewPayment_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
    {
      // The panel's captions are "Оплата остатка" and "Внести оплату". Only the second contains
      // both words checked here, and only the first contains the fragment checked in the else
      // branch.
      if (e.Button.Properties.Caption.ContainsAllNoCase("Внести", "оплату"))
      {
        if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

        if (!Kkm.IsConnected())
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
          return;
        }

        if (!Kkm.Status.HasOpenedCheck)
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо сначала открыть чек!", true, true);
          return;
        }

        var kkmCheckPayment = bsNewKkmCheckPayment.Current.To<KkmPayment>();

        // Sends the bound type and sum exactly as entered. No check against the remaining sum is
        // made here.
        Kkm.ApplyPayment(kkmCheckPayment.PaymentType, kkmCheckPayment.Sum);

        kkmCheckControl1.SetDataSource(Kkm.CntCheck);

        // The message text comes from KkmPayment's ToString.
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"{kkmCheckPayment} внесена в открытый чек!", true, true);
      }
      else
      if (e.Button.Properties.Caption.ContainsAllNoCase("остат"))
      {
        if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");

        if (!Kkm.IsConnected())
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
          return;
        }

        if (!Kkm.Status.HasOpenedCheck)
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо сначала открыть чек!", true, true);
          return;
        }

        // Writes the check's RemainingSum into the bound payment through ResetNewPayment and then
        // reads that same object back. The editor therefore shows the paid amount afterwards, and
        // the payment type stays the user's choice.
        ResetNewPayment(Kkm.CntCheck.RemainingSum);
        var kkmCheckPayment = bsNewKkmCheckPayment.Current.To<KkmPayment>();

        Kkm.ApplyPayment(kkmCheckPayment.PaymentType, kkmCheckPayment.Sum);

        kkmCheckControl1.SetDataSource(Kkm.CntCheck);

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"{kkmCheckPayment} внесена по остатку в открытый чек!", true, true);
      }
    }

    /// <summary>
    /// Внесение денег на кассу
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iAddMoneyToKkm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");


      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      // Cancelling the dialog ends the handler without contacting the device.
      var dlg = new Core.Legacy.Components.Dialogs.frmEnterValueDialog();
      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // The entered value is converted to double by ConverterHelper before it is passed to
        // AddMoney.
        var money = JalviRa.Converter.ConverterHelper.Convert<double>(dlg.Value);
        Kkm.AddMoney(money);
        RefreshKkmStateButtons();

        // The N2 format prints the amount with two decimal places.
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"Внесено {money:N2} р. на кассу!", true, true);
      }
    }

    /// <summary>
    /// Извлечение денег из кассы
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">Параметры события</param>
    private void iRemoveMoney4Kkm_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");


      if (!Kkm.IsConnected())
      {
        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
        return;
      }

      var dlg = new Core.Legacy.Components.Dialogs.frmEnterValueDialog();
      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
        // Same dialog-and-convert flow as iAddMoneyToKkm_ItemClick, but the amount goes to
        // RemoveMoney.
        var money = JalviRa.Converter.ConverterHelper.Convert<double>(dlg.Value);
        Kkm.RemoveMoney(money);
        RefreshKkmStateButtons();

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"Выплачено {money:N2} р. из кассы!", true, true);
      }
    }

    /// <summary>
    /// Handles the "Добавить" header button of the new-parameter panel: it reads the parameter from
    /// kkmParamControl and writes it to the connected KKM. Unlike position and payment entry, it
    /// does not require an open check.
    /// </summary>
    private void dockPanelNewDopParam_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.ButtonEventArgs e)
    {
      if (e.Button.Properties.Caption.ContainsAnyNoCase("Добавить"))
      {
        if (Kkm is null) throw new Garvanix.SpanishInquisitionException("Не задана ККМ");


        if (!Kkm.IsConnected())
        {
          Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Warning, $@"Необходимо установить соединение с ККМ!", true, true);
          return;
        }

        var param = kkmParamControl.GetValue();
        // Passes the parameter's target, type, value, long-term-store flag and group id from the
        // control, with the fifth argument fixed to true. The editor is not reset afterwards, so
        // the same parameter can be applied again.
        Kkm.SetParam(param.Target, param.Type, param.Value, param.LongTermStore, true, param.GroupId);
        RefreshKkmStateButtons();

        Core.Legacy.Service.Api.Service.ShowMessage(Core.Legacy.Service.Api.StatusType.Information, $@"Добавлен параметр", true, true);
      }
    }
  }
}
