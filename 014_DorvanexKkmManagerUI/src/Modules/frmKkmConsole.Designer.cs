namespace Dorvanex.Kkm.Manager.UI.Modules
{
  partial class frmKkmConsole
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions1 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions2 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions3 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions4 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions5 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions6 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions7 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions customHeaderButtonImageOptions8 = new DevExpress.XtraBars.Docking.CustomHeaderButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
      this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barAndDockingControllerMain = new DevExpress.XtraBars.BarAndDockingController(this.components);
      this.iClose = new DevExpress.XtraBars.BarButtonItem();
      this.iDisconnectFromKkm = new DevExpress.XtraBars.BarButtonItem();
      this.iKkmTests = new DevExpress.XtraBars.BarSubItem();
      this.iOpenSmena = new DevExpress.XtraBars.BarButtonItem();
      this.iCloseSmena = new DevExpress.XtraBars.BarButtonItem();
      this.iReports = new DevExpress.XtraBars.BarSubItem();
      this.iOpenCheck = new DevExpress.XtraBars.BarSubItem();
      this.iOpenCheckPrihod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckVozvratPrihod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckRashod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckVozvratRashod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckCorrectionPrihod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckCorrectionVozratPrihod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckCorrectionRashod = new DevExpress.XtraBars.BarButtonItem();
      this.iOpenCheckCorrectionVozratRashod = new DevExpress.XtraBars.BarButtonItem();
      this.iCloseCheck = new DevExpress.XtraBars.BarButtonItem();
      this.iCancelCheck = new DevExpress.XtraBars.BarButtonItem();
      this.IConnectToKkm = new DevExpress.XtraBars.BarButtonItem();
      this.iAddMoneyToKkm = new DevExpress.XtraBars.BarButtonItem();
      this.iRemoveMoney4Kkm = new DevExpress.XtraBars.BarButtonItem();
      this.iKkmDialogs = new DevExpress.XtraBars.BarSubItem();
      this.rpageModule = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.rpgActions = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgCheck = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.rpgClose = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
      this.kkmCheckControl1 = new Dorvanex.Kkm.Manager.UI.Controls.KkmCheckControl();
      this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
      this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.bsNewKkmCheckPayment = new System.Windows.Forms.BindingSource(this.components);
      this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
      this.bsNewPosition = new System.Windows.Forms.BindingSource(this.components);
      this.bsOptions = new System.Windows.Forms.BindingSource(this.components);
      this.persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository(this.components);
      this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
      this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
      this.panelContainer3 = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanelNewPosition = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanel3_Container = new DevExpress.XtraBars.Docking.ControlContainer();
      this.dataLayoutControlNewPosition = new DevExpress.XtraDataLayout.DataLayoutControl();
      this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.CountTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.InputPriceTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.InputSumTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.TaxTypeImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.DepartmentNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
      this.SposobRaschetaImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.PredmetRaschetaImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.ItemForName = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForCount = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForInputPrice = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForInputSum = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForTaxType = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForDepartmentNumber = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForSposobRascheta = new DevExpress.XtraLayout.LayoutControlItem();
      this.ItemForPredmetRascheta = new DevExpress.XtraLayout.LayoutControlItem();
      this.dockPanelNewPayment = new DevExpress.XtraBars.Docking.DockPanel();
      this.controlContainer1 = new DevExpress.XtraBars.Docking.ControlContainer();
      this.dataLayoutControlNewPayment = new DevExpress.XtraDataLayout.DataLayoutControl();
      this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
      this.calcEdit1 = new DevExpress.XtraEditors.CalcEdit();
      this.layoutControlGroup16 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup17 = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this.dockPanelNewParam = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanelNewDopParam = new DevExpress.XtraBars.Docking.DockPanel();
      this.controlContainer2 = new DevExpress.XtraBars.Docking.ControlContainer();
      this.kkmParamControl = new Dorvanex.Kkm.Manager.UI.Controls.KkmParamControl();
      this.dockPanelCloseCheck = new DevExpress.XtraBars.Docking.DockPanel();
      this.controlContainer4 = new DevExpress.XtraBars.Docking.ControlContainer();
      this.panelContainer2 = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanelStatus = new DevExpress.XtraBars.Docking.DockPanel();
      this.dockPanel2_Container = new DevExpress.XtraBars.Docking.ControlContainer();
      this.dockPanelTape = new DevExpress.XtraBars.Docking.DockPanel();
      this.controlContainer3 = new DevExpress.XtraBars.Docking.ControlContainer();
      this.memoTape = new DevExpress.XtraEditors.MemoEdit();
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.barAndDockingControllerMain)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
      this.layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsNewKkmCheckPayment)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsNewPosition)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsOptions)).BeginInit();
      this.dockPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
      this.panelContainer3.SuspendLayout();
      this.dockPanelNewPosition.SuspendLayout();
      this.dockPanel3_Container.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControlNewPosition)).BeginInit();
      this.dataLayoutControlNewPosition.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CountTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.InputPriceTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.InputSumTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TaxTypeImageComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DepartmentNumberTextEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.SposobRaschetaImageComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.PredmetRaschetaImageComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForCount)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForInputPrice)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForInputSum)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxType)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForDepartmentNumber)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForSposobRascheta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForPredmetRascheta)).BeginInit();
      this.dockPanelNewPayment.SuspendLayout();
      this.controlContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControlNewPayment)).BeginInit();
      this.dataLayoutControlNewPayment.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
      this.dockPanelNewParam.SuspendLayout();
      this.dockPanelNewDopParam.SuspendLayout();
      this.controlContainer2.SuspendLayout();
      this.dockPanelCloseCheck.SuspendLayout();
      this.panelContainer2.SuspendLayout();
      this.dockPanelStatus.SuspendLayout();
      this.dockPanel2_Container.SuspendLayout();
      this.dockPanelTape.SuspendLayout();
      this.controlContainer3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.memoTape.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbon
      // 
      this.ribbon.AutoHideEmptyItems = true;
      this.ribbon.Controller = this.barAndDockingControllerMain;
      this.ribbon.ExpandCollapseItem.Id = 0;
      this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.iClose,
            this.iDisconnectFromKkm,
            this.iKkmTests,
            this.iOpenSmena,
            this.iCloseSmena,
            this.iReports,
            this.iOpenCheck,
            this.iCloseCheck,
            this.iCancelCheck,
            this.iOpenCheckPrihod,
            this.iOpenCheckVozvratPrihod,
            this.iOpenCheckRashod,
            this.iOpenCheckVozvratRashod,
            this.iOpenCheckCorrectionPrihod,
            this.iOpenCheckCorrectionVozratPrihod,
            this.iOpenCheckCorrectionRashod,
            this.iOpenCheckCorrectionVozratRashod,
            this.IConnectToKkm,
            this.iAddMoneyToKkm,
            this.iRemoveMoney4Kkm,
            this.iKkmDialogs});
      this.ribbon.Location = new System.Drawing.Point(0, 0);
      this.ribbon.MaxItemId = 34;
      this.ribbon.MdiMergeStyle = DevExpress.XtraBars.Ribbon.RibbonMdiMergeStyle.Always;
      this.ribbon.Name = "ribbon";
      this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.rpageModule});
      this.ribbon.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
      this.ribbon.Size = new System.Drawing.Size(1312, 144);
      this.ribbon.StatusBar = this.ribbonStatusBar;
      // 
      // barAndDockingControllerMain
      // 
      this.barAndDockingControllerMain.LookAndFeel.SkinName = "Office 2010 Silver";
      this.barAndDockingControllerMain.LookAndFeel.UseDefaultLookAndFeel = false;
      this.barAndDockingControllerMain.PropertiesBar.AllowLinkLighting = false;
      this.barAndDockingControllerMain.PropertiesDocking.SnapMode = DevExpress.Utils.Controls.SnapMode.OwnerControl | DevExpress.Utils.Controls.SnapMode.OwnerForm | DevExpress.Utils.Controls.SnapMode.SnapForms | DevExpress.Utils.Controls.SnapMode.Screen;
      this.barAndDockingControllerMain.PropertiesDocking.ViewStyle = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
      // 
      // iClose
      // 
      this.iClose.Caption = "Закрыть";
      this.iClose.Id = 1;
      this.iClose.ImageOptions.Image = Properties.Resources.close_16x16;
      this.iClose.ImageOptions.ImageIndex = 10;
      this.iClose.ImageOptions.LargeImage = Properties.Resources.close_32x32;
      this.iClose.ImageOptions.LargeImageIndex = 9;
      this.iClose.Name = "iClose";
      this.iClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iClose_ItemClick);
      // 
      // iDisconnectFromKkm
      // 
      this.iDisconnectFromKkm.Caption = "Закрыть соедиенение с ККМ";
      this.iDisconnectFromKkm.Id = 5;
      this.iDisconnectFromKkm.ImageOptions.Image = Properties.Resources.separatorlistnone_16x16;
      this.iDisconnectFromKkm.ImageOptions.LargeImage = Properties.Resources.separatorlistnone_32x32;
      this.iDisconnectFromKkm.Name = "iDisconnectFromKkm";
      this.iDisconnectFromKkm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IDisconnectFromKkm_ItemClick);
      // 
      // iKkmTests
      // 
      this.iKkmTests.Caption = "Тесты";
      this.iKkmTests.Id = 6;
      this.iKkmTests.ImageOptions.Image = Properties.Resources.forcetesting_16x16;
      this.iKkmTests.ImageOptions.LargeImage = Properties.Resources.forcetesting_32x32;
      this.iKkmTests.Name = "iKkmTests";
      // 
      // iOpenSmena
      // 
      this.iOpenSmena.Caption = "Открыть смену";
      this.iOpenSmena.Id = 13;
      this.iOpenSmena.ImageOptions.Image = Properties.Resources.open2_16x16;
      this.iOpenSmena.ImageOptions.LargeImage = Properties.Resources.open2_32x32;
      this.iOpenSmena.Name = "iOpenSmena";
      this.iOpenSmena.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenSmena_ItemClick);
      // 
      // iCloseSmena
      // 
      this.iCloseSmena.Caption = "Закрыть смену";
      this.iCloseSmena.Id = 14;
      this.iCloseSmena.ImageOptions.Image = Properties.Resources.showtestreport_16x16;
      this.iCloseSmena.ImageOptions.LargeImage = Properties.Resources.showtestreport_32x32;
      this.iCloseSmena.Name = "iCloseSmena";
      this.iCloseSmena.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCloseSmena_ItemClick);
      // 
      // iReports
      // 
      this.iReports.Caption = "Отчеты";
      this.iReports.Id = 15;
      this.iReports.ImageOptions.Image = Properties.Resources.insertpagecount_16x16;
      this.iReports.ImageOptions.LargeImage = Properties.Resources.insertpagecount_32x32;
      this.iReports.Name = "iReports";
      // 
      // iOpenCheck
      // 
      this.iOpenCheck.Caption = "Открыть чек";
      this.iOpenCheck.Id = 17;
      this.iOpenCheck.ImageOptions.Image = Properties.Resources.open_16x16;
      this.iOpenCheck.ImageOptions.LargeImage = Properties.Resources.open_32x32;
      this.iOpenCheck.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckPrihod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckVozvratPrihod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckRashod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckVozvratRashod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckCorrectionPrihod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckCorrectionVozratPrihod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckCorrectionRashod),
            new DevExpress.XtraBars.LinkPersistInfo(this.iOpenCheckCorrectionVozratRashod)});
      this.iOpenCheck.Name = "iOpenCheck";
      // 
      // iOpenCheckPrihod
      // 
      this.iOpenCheckPrihod.Caption = "Приход";
      this.iOpenCheckPrihod.Id = 20;
      this.iOpenCheckPrihod.Name = "iOpenCheckPrihod";
      this.iOpenCheckPrihod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckPrihod_ItemClick);
      // 
      // iOpenCheckVozvratPrihod
      // 
      this.iOpenCheckVozvratPrihod.Caption = "Возврат прихода";
      this.iOpenCheckVozvratPrihod.Id = 21;
      this.iOpenCheckVozvratPrihod.Name = "iOpenCheckVozvratPrihod";
      this.iOpenCheckVozvratPrihod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckVozvratPrihod_ItemClick);
      // 
      // iOpenCheckRashod
      // 
      this.iOpenCheckRashod.Caption = "Расход";
      this.iOpenCheckRashod.Id = 22;
      this.iOpenCheckRashod.Name = "iOpenCheckRashod";
      this.iOpenCheckRashod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckRashod_ItemClick);
      // 
      // iOpenCheckVozvratRashod
      // 
      this.iOpenCheckVozvratRashod.Caption = "Возврат расхода";
      this.iOpenCheckVozvratRashod.Id = 23;
      this.iOpenCheckVozvratRashod.Name = "iOpenCheckVozvratRashod";
      this.iOpenCheckVozvratRashod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckVozvratRashod_ItemClick);
      // 
      // iOpenCheckCorrectionPrihod
      // 
      this.iOpenCheckCorrectionPrihod.Caption = "Коррекция прихода";
      this.iOpenCheckCorrectionPrihod.Id = 24;
      this.iOpenCheckCorrectionPrihod.Name = "iOpenCheckCorrectionPrihod";
      this.iOpenCheckCorrectionPrihod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckCorrectionPrihod_ItemClick);
      // 
      // iOpenCheckCorrectionVozratPrihod
      // 
      this.iOpenCheckCorrectionVozratPrihod.Caption = "Коррекция возврата прихода (ФФД 1.1)";
      this.iOpenCheckCorrectionVozratPrihod.Id = 25;
      this.iOpenCheckCorrectionVozratPrihod.Name = "iOpenCheckCorrectionVozratPrihod";
      this.iOpenCheckCorrectionVozratPrihod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckCorrectionVozratPrihod_ItemClick);
      // 
      // iOpenCheckCorrectionRashod
      // 
      this.iOpenCheckCorrectionRashod.Caption = "Коррекция расхода";
      this.iOpenCheckCorrectionRashod.Id = 26;
      this.iOpenCheckCorrectionRashod.Name = "iOpenCheckCorrectionRashod";
      this.iOpenCheckCorrectionRashod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckCorrectionRashod_ItemClick);
      // 
      // iOpenCheckCorrectionVozratRashod
      // 
      this.iOpenCheckCorrectionVozratRashod.Caption = "Коррекция возврата расхода (ФФД 1.1)";
      this.iOpenCheckCorrectionVozratRashod.Id = 27;
      this.iOpenCheckCorrectionVozratRashod.Name = "iOpenCheckCorrectionVozratRashod";
      this.iOpenCheckCorrectionVozratRashod.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iOpenCheckCorrectionVozratRashod_ItemClick);
      // 
      // iCloseCheck
      // 
      this.iCloseCheck.Caption = "Закрыть чек";
      this.iCloseCheck.Id = 18;
      this.iCloseCheck.ImageOptions.Image = Properties.Resources.saveandnew_16x16;
      this.iCloseCheck.ImageOptions.LargeImage = Properties.Resources.saveandnew_32x32;
      this.iCloseCheck.Name = "iCloseCheck";
      this.iCloseCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCloseCheck_ItemClick);
      // 
      // iCancelCheck
      // 
      this.iCancelCheck.Caption = "Отменить чек";
      this.iCancelCheck.Id = 19;
      this.iCancelCheck.ImageOptions.Image = Properties.Resources.clear_16x161;
      this.iCancelCheck.ImageOptions.LargeImage = Properties.Resources.clear_32x321;
      this.iCancelCheck.Name = "iCancelCheck";
      this.iCancelCheck.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iCancelCheck_ItemClick);
      // 
      // IConnectToKkm
      // 
      this.IConnectToKkm.Caption = "Соединить с ККМ";
      this.IConnectToKkm.Id = 29;
      this.IConnectToKkm.ImageOptions.Image = Properties.Resources.addfile_16x165;
      this.IConnectToKkm.ImageOptions.LargeImage = Properties.Resources.addfile_32x323;
      this.IConnectToKkm.Name = "IConnectToKkm";
      this.IConnectToKkm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IConnectToKkm_ItemClick);
      // 
      // iAddMoneyToKkm
      // 
      this.iAddMoneyToKkm.Caption = "Внести деньги в кассу";
      this.iAddMoneyToKkm.Id = 30;
      this.iAddMoneyToKkm.ImageOptions.Image = Properties.Resources.addMoney;
      this.iAddMoneyToKkm.ImageOptions.LargeImage = Properties.Resources.addMoney_32x32;
      this.iAddMoneyToKkm.Name = "iAddMoneyToKkm";
      this.iAddMoneyToKkm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iAddMoneyToKkm_ItemClick);
      // 
      // iRemoveMoney4Kkm
      // 
      this.iRemoveMoney4Kkm.Caption = "Выплатить деньги из кассы";
      this.iRemoveMoney4Kkm.Id = 31;
      this.iRemoveMoney4Kkm.ImageOptions.Image = Properties.Resources.removeMoney3;
      this.iRemoveMoney4Kkm.ImageOptions.LargeImage = Properties.Resources.removeMoney4_32x32;
      this.iRemoveMoney4Kkm.Name = "iRemoveMoney4Kkm";
      this.iRemoveMoney4Kkm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.iRemoveMoney4Kkm_ItemClick);
      // 
      // iKkmDialogs
      // 
      this.iKkmDialogs.Caption = "Диалоги ККМ";
      this.iKkmDialogs.Id = 33;
      this.iKkmDialogs.ImageOptions.Image = Properties.Resources.properties_16x16;
      this.iKkmDialogs.ImageOptions.LargeImage = Properties.Resources.properties_32x32;
      this.iKkmDialogs.Name = "iKkmDialogs";
      // 
      // rpageModule
      // 
      this.rpageModule.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rpgActions,
            this.rpgCheck,
            this.rpgClose});
      this.rpageModule.Name = "rpageModule";
      this.rpageModule.Text = "Модуль";
      // 
      // rpgActions
      // 
      this.rpgActions.ItemLinks.Add(this.IConnectToKkm);
      this.rpgActions.ItemLinks.Add(this.iDisconnectFromKkm);
      this.rpgActions.ItemLinks.Add(this.iKkmTests);
      this.rpgActions.ItemLinks.Add(this.iOpenSmena, true);
      this.rpgActions.ItemLinks.Add(this.iCloseSmena);
      this.rpgActions.ItemLinks.Add(this.iReports);
      this.rpgActions.ItemLinks.Add(this.iAddMoneyToKkm, true);
      this.rpgActions.ItemLinks.Add(this.iRemoveMoney4Kkm);
      this.rpgActions.ItemLinks.Add(this.iKkmDialogs);
      this.rpgActions.Name = "rpgActions";
      this.rpgActions.Text = "Действия";
      // 
      // rpgCheck
      // 
      this.rpgCheck.ItemLinks.Add(this.iOpenCheck);
      this.rpgCheck.ItemLinks.Add(this.iCloseCheck);
      this.rpgCheck.ItemLinks.Add(this.iCancelCheck);
      this.rpgCheck.Name = "rpgCheck";
      this.rpgCheck.Text = "Текущий чек";
      // 
      // rpgClose
      // 
      this.rpgClose.ItemLinks.Add(this.iClose);
      this.rpgClose.Name = "rpgClose";
      this.rpgClose.Text = " Закрыть";
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 736);
      this.ribbonStatusBar.Name = "ribbonStatusBar";
      this.ribbonStatusBar.Ribbon = this.ribbon;
      this.ribbonStatusBar.Size = new System.Drawing.Size(1312, 32);
      this.ribbonStatusBar.Visible = false;
      // 
      // layoutControl
      // 
      this.layoutControl.Controls.Add(this.kkmCheckControl1);
      this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl.Location = new System.Drawing.Point(285, 144);
      this.layoutControl.Name = "layoutControl";
      this.layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(16, 442, 650, 400);
      this.layoutControl.Root = this.layoutControlGroup1;
      this.layoutControl.Size = new System.Drawing.Size(672, 592);
      this.layoutControl.TabIndex = 3;
      this.layoutControl.Text = "layoutControl";
      // 
      // kkmCheckControl1
      // 
      this.kkmCheckControl1.Location = new System.Drawing.Point(5, 27);
      this.kkmCheckControl1.Name = "kkmCheckControl1";
      this.kkmCheckControl1.Size = new System.Drawing.Size(662, 560);
      this.kkmCheckControl1.TabIndex = 5;
      // 
      // layoutControlGroup1
      // 
      this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup1.GroupBordersVisible = false;
      this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup2});
      this.layoutControlGroup1.Name = "Root";
      this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup1.Size = new System.Drawing.Size(672, 592);
      this.layoutControlGroup1.TextVisible = false;
      // 
      // tabbedControlGroup2
      // 
      this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 0);
      this.tabbedControlGroup2.Name = "tabbedControlGroup2";
      this.tabbedControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.tabbedControlGroup2.SelectedTabPage = this.layoutControlGroup4;
      this.tabbedControlGroup2.SelectedTabPageIndex = 0;
      this.tabbedControlGroup2.Size = new System.Drawing.Size(672, 592);
      this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4,
            this.layoutControlGroup5});
      // 
      // layoutControlGroup4
      // 
      this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
      this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup4.Name = "layoutControlGroup4";
      this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
      this.layoutControlGroup4.Size = new System.Drawing.Size(666, 564);
      this.layoutControlGroup4.Text = "Текущий чек";
      // 
      // layoutControlItem2
      // 
      this.layoutControlItem2.Control = this.kkmCheckControl1;
      this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem2.Name = "layoutControlItem2";
      this.layoutControlItem2.Size = new System.Drawing.Size(666, 564);
      this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
      this.layoutControlItem2.TextVisible = false;
      // 
      // layoutControlGroup5
      // 
      this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup5.Name = "layoutControlGroup5";
      this.layoutControlGroup5.Size = new System.Drawing.Size(666, 564);
      this.layoutControlGroup5.Text = "История чеков";
      // 
      // bsNewKkmCheckPayment
      // 
      this.bsNewKkmCheckPayment.DataSource = typeof(Open.Kkm.Base.KkmPayment);
      // 
      // propertyGridControl1
      // 
      this.propertyGridControl1.Cursor = System.Windows.Forms.Cursors.Hand;
      this.propertyGridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.propertyGridControl1.FindPanelVisible = true;
      this.propertyGridControl1.Location = new System.Drawing.Point(0, 0);
      this.propertyGridControl1.Name = "propertyGridControl1";
      this.propertyGridControl1.OptionsBehavior.Editable = false;
      this.propertyGridControl1.OptionsFind.Visibility = DevExpress.XtraVerticalGrid.FindPanelVisibility.Always;
      this.propertyGridControl1.Size = new System.Drawing.Size(284, 537);
      this.propertyGridControl1.TabIndex = 4;
      this.propertyGridControl1.UseDisabledStatePainter = false;
      // 
      // bsNewPosition
      // 
      this.bsNewPosition.DataSource = typeof(Open.Kkm.Base.KkmCheckPosition);
      // 
      // bsOptions
      // 
      this.bsOptions.DataSource = typeof(Dorvanex.Kkm.Manager.Properties.SettingsDorvanex);
      // 
      // dockPanel1
      // 
      this.dockPanel1.Controls.Add(this.dockPanel1_Container);
      this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
      this.dockPanel1.FloatVertical = true;
      this.dockPanel1.ID = new System.Guid("b7825f67-86fc-4b9b-a9a6-f9dfca18cfef");
      this.dockPanel1.Location = new System.Drawing.Point(0, 144);
      this.dockPanel1.Name = "dockPanel1";
      this.dockPanel1.OriginalSize = new System.Drawing.Size(200, 200);
      this.dockPanel1.Size = new System.Drawing.Size(200, 592);
      this.dockPanel1.Text = "dockPanel1";
      // 
      // dockPanel1_Container
      // 
      this.dockPanel1_Container.Location = new System.Drawing.Point(0, 23);
      this.dockPanel1_Container.Name = "dockPanel1_Container";
      this.dockPanel1_Container.Size = new System.Drawing.Size(199, 569);
      this.dockPanel1_Container.TabIndex = 0;
      // 
      // dockManager
      // 
      this.dockManager.Controller = this.barAndDockingControllerMain;
      this.dockManager.DockingOptions.ShowCaptionImage = true;
      this.dockManager.DockingOptions.TabbedPanelVerticalTextOrientation = DevExpress.XtraBars.Docking.VerticalTextOrientation.TopToBottom;
      this.dockManager.Form = this;
      this.dockManager.MenuManager = this.ribbon;
      this.dockManager.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.panelContainer3,
            this.panelContainer2});
      this.dockManager.Style = DevExpress.XtraBars.Docking2010.Views.DockingViewStyle.Light;
      this.dockManager.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "DevExpress.XtraBars.StandaloneBarDockControl",
            "System.Windows.Forms.StatusBar",
            "System.Windows.Forms.MenuStrip",
            "System.Windows.Forms.StatusStrip",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl",
            "DevExpress.XtraBars.Navigation.OfficeNavigationBar",
            "DevExpress.XtraBars.Navigation.TileNavPane",
            "DevExpress.XtraBars.TabFormControl"});
      // 
      // panelContainer3
      // 
      this.panelContainer3.Controls.Add(this.dockPanelNewPosition);
      this.panelContainer3.Controls.Add(this.dockPanelNewPayment);
      this.panelContainer3.Controls.Add(this.dockPanelNewParam);
      this.panelContainer3.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
      this.panelContainer3.ID = new System.Guid("4661dc76-1c86-4791-99c8-65a6df9c46cf");
      this.panelContainer3.Location = new System.Drawing.Point(957, 144);
      this.panelContainer3.Name = "panelContainer3";
      this.panelContainer3.OriginalSize = new System.Drawing.Size(355, 200);
      this.panelContainer3.Size = new System.Drawing.Size(355, 592);
      this.panelContainer3.Text = "panelContainer3";
      // 
      // dockPanelNewPosition
      // 
      this.dockPanelNewPosition.Controls.Add(this.dockPanel3_Container);
      customHeaderButtonImageOptions1.Image = Properties.Resources.suggestion_16x16;
      customHeaderButtonImageOptions2.Image = Properties.Resources.clear_16x162;
      customHeaderButtonImageOptions3.Image = Properties.Resources.additem_16x163;
      this.dockPanelNewPosition.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Сгенерировать тестовые данные", false, customHeaderButtonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Сгенерировать тестовые данные", -1, true, null, true, false, true, serializableAppearanceObject1, null, -1),
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Очистить поля", false, customHeaderButtonImageOptions2, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Очистить поля", -1, true, null, true, false, true, serializableAppearanceObject2, null, -1),
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Добавить позицию", true, customHeaderButtonImageOptions3, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Добавить позицию", -1, true, null, true, false, true, serializableAppearanceObject3, null, -1)});
      this.dockPanelNewPosition.Dock = DevExpress.XtraBars.Docking.DockingStyle.Top;
      this.dockPanelNewPosition.FloatVertical = true;
      this.dockPanelNewPosition.ID = new System.Guid("aa442c7a-6ea8-4d03-9122-40c005404263");
      this.dockPanelNewPosition.Location = new System.Drawing.Point(0, 0);
      this.dockPanelNewPosition.Name = "dockPanelNewPosition";
      this.dockPanelNewPosition.OriginalSize = new System.Drawing.Size(354, 537);
      this.dockPanelNewPosition.Size = new System.Drawing.Size(355, 261);
      this.dockPanelNewPosition.Text = "Новая позиция";
      this.dockPanelNewPosition.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockPanelNewPosition_CustomButtonClick);
      // 
      // dockPanel3_Container
      // 
      this.dockPanel3_Container.Controls.Add(this.dataLayoutControlNewPosition);
      this.dockPanel3_Container.Location = new System.Drawing.Point(1, 28);
      this.dockPanel3_Container.Name = "dockPanel3_Container";
      this.dockPanel3_Container.Size = new System.Drawing.Size(354, 232);
      this.dockPanel3_Container.TabIndex = 0;
      // 
      // dataLayoutControlNewPosition
      // 
      this.dataLayoutControlNewPosition.Controls.Add(this.NameTextEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.CountTextEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.InputPriceTextEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.InputSumTextEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.TaxTypeImageComboBoxEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.DepartmentNumberTextEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.SposobRaschetaImageComboBoxEdit);
      this.dataLayoutControlNewPosition.Controls.Add(this.PredmetRaschetaImageComboBoxEdit);
      this.dataLayoutControlNewPosition.DataSource = this.bsNewPosition;
      this.dataLayoutControlNewPosition.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataLayoutControlNewPosition.Location = new System.Drawing.Point(0, 0);
      this.dataLayoutControlNewPosition.Name = "dataLayoutControlNewPosition";
      this.dataLayoutControlNewPosition.OptionsCustomizationForm.ShowPropertyGrid = true;
      this.dataLayoutControlNewPosition.Root = this.layoutControlGroup12;
      this.dataLayoutControlNewPosition.Size = new System.Drawing.Size(354, 232);
      this.dataLayoutControlNewPosition.TabIndex = 0;
      this.dataLayoutControlNewPosition.Text = "dataLayoutControl1";
      // 
      // NameTextEdit
      // 
      this.NameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "Name", true));
      this.NameTextEdit.Location = new System.Drawing.Point(139, 12);
      this.NameTextEdit.MenuManager = this.ribbon;
      this.NameTextEdit.Name = "NameTextEdit";
      this.NameTextEdit.Size = new System.Drawing.Size(203, 20);
      this.NameTextEdit.StyleController = this.dataLayoutControlNewPosition;
      this.NameTextEdit.TabIndex = 4;
      // 
      // CountTextEdit
      // 
      this.CountTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "Count", true));
      this.CountTextEdit.Location = new System.Drawing.Point(139, 36);
      this.CountTextEdit.MenuManager = this.ribbon;
      this.CountTextEdit.Name = "CountTextEdit";
      this.CountTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.CountTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.CountTextEdit.Properties.Mask.EditMask = "F";
      this.CountTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.CountTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.CountTextEdit.Size = new System.Drawing.Size(203, 20);
      this.CountTextEdit.StyleController = this.dataLayoutControlNewPosition;
      this.CountTextEdit.TabIndex = 5;
      // 
      // InputPriceTextEdit
      // 
      this.InputPriceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "InputPrice", true));
      this.InputPriceTextEdit.Location = new System.Drawing.Point(139, 60);
      this.InputPriceTextEdit.MenuManager = this.ribbon;
      this.InputPriceTextEdit.Name = "InputPriceTextEdit";
      this.InputPriceTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.InputPriceTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.InputPriceTextEdit.Properties.Mask.EditMask = "F";
      this.InputPriceTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.InputPriceTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.InputPriceTextEdit.Size = new System.Drawing.Size(203, 20);
      this.InputPriceTextEdit.StyleController = this.dataLayoutControlNewPosition;
      this.InputPriceTextEdit.TabIndex = 6;
      // 
      // InputSumTextEdit
      // 
      this.InputSumTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "InputSum", true));
      this.InputSumTextEdit.Location = new System.Drawing.Point(139, 84);
      this.InputSumTextEdit.MenuManager = this.ribbon;
      this.InputSumTextEdit.Name = "InputSumTextEdit";
      this.InputSumTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.InputSumTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.InputSumTextEdit.Properties.Mask.EditMask = "F";
      this.InputSumTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.InputSumTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.InputSumTextEdit.Size = new System.Drawing.Size(203, 20);
      this.InputSumTextEdit.StyleController = this.dataLayoutControlNewPosition;
      this.InputSumTextEdit.TabIndex = 7;
      // 
      // TaxTypeImageComboBoxEdit
      // 
      this.TaxTypeImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "TaxType", true));
      this.TaxTypeImageComboBoxEdit.Location = new System.Drawing.Point(139, 108);
      this.TaxTypeImageComboBoxEdit.MenuManager = this.ribbon;
      this.TaxTypeImageComboBoxEdit.Name = "TaxTypeImageComboBoxEdit";
      this.TaxTypeImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.TaxTypeImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.TaxTypeImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.TaxTypeImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.TaxTypeImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Без налога/без НДС", Open.Kkm.Common.Enums.TaxTypeGroup.NoNalog, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("НДС 10%", Open.Kkm.Common.Enums.TaxTypeGroup.Nds10, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("НДС 20% / НДС 18%", Open.Kkm.Common.Enums.TaxTypeGroup.Nds20_18, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("НДС 0%", Open.Kkm.Common.Enums.TaxTypeGroup.Nds0, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("НДС 10/110", Open.Kkm.Common.Enums.TaxTypeGroup.Nds10110, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("НДС 20/120 / НДС 18/118", Open.Kkm.Common.Enums.TaxTypeGroup.Nds20120_18118, 5)});
      this.TaxTypeImageComboBoxEdit.Properties.UseCtrlScroll = true;
      this.TaxTypeImageComboBoxEdit.Size = new System.Drawing.Size(203, 20);
      this.TaxTypeImageComboBoxEdit.StyleController = this.dataLayoutControlNewPosition;
      this.TaxTypeImageComboBoxEdit.TabIndex = 8;
      // 
      // DepartmentNumberTextEdit
      // 
      this.DepartmentNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "DepartmentNumber", true));
      this.DepartmentNumberTextEdit.Location = new System.Drawing.Point(139, 132);
      this.DepartmentNumberTextEdit.MenuManager = this.ribbon;
      this.DepartmentNumberTextEdit.Name = "DepartmentNumberTextEdit";
      this.DepartmentNumberTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.DepartmentNumberTextEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.DepartmentNumberTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.DepartmentNumberTextEdit.Properties.Mask.EditMask = "N0";
      this.DepartmentNumberTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
      this.DepartmentNumberTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.DepartmentNumberTextEdit.Size = new System.Drawing.Size(203, 20);
      this.DepartmentNumberTextEdit.StyleController = this.dataLayoutControlNewPosition;
      this.DepartmentNumberTextEdit.TabIndex = 9;
      // 
      // SposobRaschetaImageComboBoxEdit
      // 
      this.SposobRaschetaImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "SposobRascheta", true));
      this.SposobRaschetaImageComboBoxEdit.Location = new System.Drawing.Point(139, 156);
      this.SposobRaschetaImageComboBoxEdit.MenuManager = this.ribbon;
      this.SposobRaschetaImageComboBoxEdit.Name = "SposobRaschetaImageComboBoxEdit";
      this.SposobRaschetaImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.SposobRaschetaImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.SposobRaschetaImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.SposobRaschetaImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.SposobRaschetaImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1 - Предоплата 100%", Open.Kkm.Common.Enums.SposobRascheta.Predoplata100, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("2 - Предоплата (частичная)", Open.Kkm.Common.Enums.SposobRascheta.PartPredoplata, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("3 - Аванс", Open.Kkm.Common.Enums.SposobRascheta.Avans, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("4 - Полный расчет", Open.Kkm.Common.Enums.SposobRascheta.RaschetFull, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("5 - Частичный расчет и кредит", Open.Kkm.Common.Enums.SposobRascheta.RaschetPartAndCredit, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("6 - Передача в кредит", Open.Kkm.Common.Enums.SposobRascheta.PeredachaVCredit, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("7 - Оплата кредита", Open.Kkm.Common.Enums.SposobRascheta.OplataCredita, 6)});
      this.SposobRaschetaImageComboBoxEdit.Properties.UseCtrlScroll = true;
      this.SposobRaschetaImageComboBoxEdit.Size = new System.Drawing.Size(203, 20);
      this.SposobRaschetaImageComboBoxEdit.StyleController = this.dataLayoutControlNewPosition;
      this.SposobRaschetaImageComboBoxEdit.TabIndex = 10;
      // 
      // PredmetRaschetaImageComboBoxEdit
      // 
      this.PredmetRaschetaImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewPosition, "PredmetRascheta", true));
      this.PredmetRaschetaImageComboBoxEdit.Location = new System.Drawing.Point(139, 180);
      this.PredmetRaschetaImageComboBoxEdit.MenuManager = this.ribbon;
      this.PredmetRaschetaImageComboBoxEdit.Name = "PredmetRaschetaImageComboBoxEdit";
      this.PredmetRaschetaImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.PredmetRaschetaImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
      this.PredmetRaschetaImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.PredmetRaschetaImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.PredmetRaschetaImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1 - Товар", Open.Kkm.Common.Enums.PredmetRascheta.Tovar, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("2 - Подакцизный товар", Open.Kkm.Common.Enums.PredmetRascheta.PodakziznTovar, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("3 - Работа", Open.Kkm.Common.Enums.PredmetRascheta.Rabota, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("4 - Услуга", Open.Kkm.Common.Enums.PredmetRascheta.Usluga, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("5 - Ставка азартной игры", Open.Kkm.Common.Enums.PredmetRascheta.StavkaAzartnGame, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("6 - Выигрыш азартной игры", Open.Kkm.Common.Enums.PredmetRascheta.WinInAzartGame, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("7 - Лотерейный билет / Ставка лотереи", Open.Kkm.Common.Enums.PredmetRascheta.StavkaInLottery, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("8 - Выигрыш лотереи", Open.Kkm.Common.Enums.PredmetRascheta.WinInLottery, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("9 - Предоставление РИД", Open.Kkm.Common.Enums.PredmetRascheta.PredostavlenieRid, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("10 - Платеж (аванс, предоплата, кредит)", Open.Kkm.Common.Enums.PredmetRascheta.Platej, 9),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("11 - Агентское вознаграждение", Open.Kkm.Common.Enums.PredmetRascheta.AgentVoznagrajd, 10),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("12 - Составной предмет расчета", Open.Kkm.Common.Enums.PredmetRascheta.ComplexPredmet, 11),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("13 - Иной предмет расчета", Open.Kkm.Common.Enums.PredmetRascheta.OtherPredmet, 12),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("14 - Имущественное право", Open.Kkm.Common.Enums.PredmetRascheta.ImushestvPravo, 13),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("15 - Внереализационный доход", Open.Kkm.Common.Enums.PredmetRascheta.VnerealizDohod, 14),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("16 - Страховые взносы", Open.Kkm.Common.Enums.PredmetRascheta.StrahovVznos, 15),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("17 - Торговый сбор", Open.Kkm.Common.Enums.PredmetRascheta.TorgSbor, 16),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("18 - Курортный сбор", Open.Kkm.Common.Enums.PredmetRascheta.KurortSbor, 17),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("19 - Залог", Open.Kkm.Common.Enums.PredmetRascheta.Zalog, 18),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("20 - Расход", Open.Kkm.Common.Enums.PredmetRascheta.Rashod, 19),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("21 - Взносы на ОПС ИП", Open.Kkm.Common.Enums.PredmetRascheta.Vznosi_OPS_IP, 20),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("22 - Взносы на ОПС", Open.Kkm.Common.Enums.PredmetRascheta.Vznosi_OPS, 21),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("23 - Взносы на ОМС ИП", Open.Kkm.Common.Enums.PredmetRascheta.Vznosi_OMS_IP, 22),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("24 - Взносы на ОМС", Open.Kkm.Common.Enums.PredmetRascheta.Vznosi_OMS, 23),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("25 - Взносы на ОСС", Open.Kkm.Common.Enums.PredmetRascheta.Vznosi_OSS, 24),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("26 - Платеж казино", Open.Kkm.Common.Enums.PredmetRascheta.PlatejKazino, 25)});
      this.PredmetRaschetaImageComboBoxEdit.Properties.UseCtrlScroll = true;
      this.PredmetRaschetaImageComboBoxEdit.Size = new System.Drawing.Size(203, 20);
      this.PredmetRaschetaImageComboBoxEdit.StyleController = this.dataLayoutControlNewPosition;
      this.PredmetRaschetaImageComboBoxEdit.TabIndex = 11;
      // 
      // layoutControlGroup12
      // 
      this.layoutControlGroup12.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup12.GroupBordersVisible = false;
      this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup13});
      this.layoutControlGroup12.Name = "layoutControlGroup12";
      this.layoutControlGroup12.Size = new System.Drawing.Size(354, 232);
      this.layoutControlGroup12.TextVisible = false;
      // 
      // layoutControlGroup13
      // 
      this.layoutControlGroup13.AllowDrawBackground = false;
      this.layoutControlGroup13.GroupBordersVisible = false;
      this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForName,
            this.ItemForCount,
            this.ItemForInputPrice,
            this.ItemForInputSum,
            this.ItemForTaxType,
            this.ItemForDepartmentNumber,
            this.ItemForSposobRascheta,
            this.ItemForPredmetRascheta});
      this.layoutControlGroup13.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup13.Name = "autoGeneratedGroup0";
      this.layoutControlGroup13.Size = new System.Drawing.Size(334, 212);
      // 
      // ItemForName
      // 
      this.ItemForName.Control = this.NameTextEdit;
      this.ItemForName.Location = new System.Drawing.Point(0, 0);
      this.ItemForName.Name = "ItemForName";
      this.ItemForName.Size = new System.Drawing.Size(334, 24);
      this.ItemForName.Text = "Наименование";
      this.ItemForName.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForCount
      // 
      this.ItemForCount.Control = this.CountTextEdit;
      this.ItemForCount.Location = new System.Drawing.Point(0, 24);
      this.ItemForCount.Name = "ItemForCount";
      this.ItemForCount.Size = new System.Drawing.Size(334, 24);
      this.ItemForCount.Text = "Количество";
      this.ItemForCount.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForInputPrice
      // 
      this.ItemForInputPrice.Control = this.InputPriceTextEdit;
      this.ItemForInputPrice.Location = new System.Drawing.Point(0, 48);
      this.ItemForInputPrice.Name = "ItemForInputPrice";
      this.ItemForInputPrice.Size = new System.Drawing.Size(334, 24);
      this.ItemForInputPrice.Text = "Цена за ед. (для ввода)";
      this.ItemForInputPrice.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForInputSum
      // 
      this.ItemForInputSum.Control = this.InputSumTextEdit;
      this.ItemForInputSum.Location = new System.Drawing.Point(0, 72);
      this.ItemForInputSum.Name = "ItemForInputSum";
      this.ItemForInputSum.Size = new System.Drawing.Size(334, 24);
      this.ItemForInputSum.Text = "Сумма (для ввода)";
      this.ItemForInputSum.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForTaxType
      // 
      this.ItemForTaxType.Control = this.TaxTypeImageComboBoxEdit;
      this.ItemForTaxType.Location = new System.Drawing.Point(0, 96);
      this.ItemForTaxType.Name = "ItemForTaxType";
      this.ItemForTaxType.Size = new System.Drawing.Size(334, 24);
      this.ItemForTaxType.Text = "Налог";
      this.ItemForTaxType.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForDepartmentNumber
      // 
      this.ItemForDepartmentNumber.Control = this.DepartmentNumberTextEdit;
      this.ItemForDepartmentNumber.Location = new System.Drawing.Point(0, 120);
      this.ItemForDepartmentNumber.Name = "ItemForDepartmentNumber";
      this.ItemForDepartmentNumber.Size = new System.Drawing.Size(334, 24);
      this.ItemForDepartmentNumber.Text = "Номер отдела/секции";
      this.ItemForDepartmentNumber.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForSposobRascheta
      // 
      this.ItemForSposobRascheta.Control = this.SposobRaschetaImageComboBoxEdit;
      this.ItemForSposobRascheta.Location = new System.Drawing.Point(0, 144);
      this.ItemForSposobRascheta.Name = "ItemForSposobRascheta";
      this.ItemForSposobRascheta.Size = new System.Drawing.Size(334, 24);
      this.ItemForSposobRascheta.Text = "Способ расчета (1214)";
      this.ItemForSposobRascheta.TextSize = new System.Drawing.Size(124, 13);
      // 
      // ItemForPredmetRascheta
      // 
      this.ItemForPredmetRascheta.Control = this.PredmetRaschetaImageComboBoxEdit;
      this.ItemForPredmetRascheta.Location = new System.Drawing.Point(0, 168);
      this.ItemForPredmetRascheta.Name = "ItemForPredmetRascheta";
      this.ItemForPredmetRascheta.Size = new System.Drawing.Size(334, 44);
      this.ItemForPredmetRascheta.Text = "Предмет расчета (1212)";
      this.ItemForPredmetRascheta.TextSize = new System.Drawing.Size(124, 13);
      // 
      // dockPanelNewPayment
      // 
      this.dockPanelNewPayment.Controls.Add(this.controlContainer1);
      customHeaderButtonImageOptions4.Image = Properties.Resources.bosale_16x16;
      customHeaderButtonImageOptions5.Image = Properties.Resources.financial_16x162;
      this.dockPanelNewPayment.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Оплата остатка", true, customHeaderButtonImageOptions4, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Оплата остатка по чеку", -1, true, null, true, false, true, serializableAppearanceObject4, null, -1),
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Внести оплату", true, customHeaderButtonImageOptions5, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject5, null, -1)});
      this.dockPanelNewPayment.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dockPanelNewPayment.ID = new System.Guid("75d7822e-b09d-4b1f-9c9e-59c6aae28075");
      this.dockPanelNewPayment.Location = new System.Drawing.Point(0, 261);
      this.dockPanelNewPayment.Name = "dockPanelNewPayment";
      this.dockPanelNewPayment.OriginalSize = new System.Drawing.Size(354, 537);
      this.dockPanelNewPayment.Size = new System.Drawing.Size(355, 98);
      this.dockPanelNewPayment.Text = "Новая оплата";
      this.dockPanelNewPayment.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockPanelNewPayment_CustomButtonClick);
      // 
      // controlContainer1
      // 
      this.controlContainer1.Controls.Add(this.dataLayoutControlNewPayment);
      this.controlContainer1.Location = new System.Drawing.Point(1, 29);
      this.controlContainer1.Name = "controlContainer1";
      this.controlContainer1.Size = new System.Drawing.Size(354, 69);
      this.controlContainer1.TabIndex = 0;
      // 
      // dataLayoutControlNewPayment
      // 
      this.dataLayoutControlNewPayment.Controls.Add(this.imageComboBoxEdit1);
      this.dataLayoutControlNewPayment.Controls.Add(this.calcEdit1);
      this.dataLayoutControlNewPayment.DataSource = this.bsNewKkmCheckPayment;
      this.dataLayoutControlNewPayment.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataLayoutControlNewPayment.Location = new System.Drawing.Point(0, 0);
      this.dataLayoutControlNewPayment.Name = "dataLayoutControlNewPayment";
      this.dataLayoutControlNewPayment.Root = this.layoutControlGroup16;
      this.dataLayoutControlNewPayment.Size = new System.Drawing.Size(354, 69);
      this.dataLayoutControlNewPayment.TabIndex = 0;
      this.dataLayoutControlNewPayment.Text = "dataLayoutControl3";
      // 
      // imageComboBoxEdit1
      // 
      this.imageComboBoxEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewKkmCheckPayment, "PaymentType", true));
      this.imageComboBoxEdit1.Location = new System.Drawing.Point(87, 12);
      this.imageComboBoxEdit1.MenuManager = this.ribbon;
      this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
      this.imageComboBoxEdit1.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
      this.imageComboBoxEdit1.Properties.Appearance.Options.UseTextOptions = true;
      this.imageComboBoxEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.imageComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Наличными", Open.Kkm.Common.Enums.PaymentType.Nalichnimi, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Безналичными", Open.Kkm.Common.Enums.PaymentType.Beznalichnimi, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Предварительная оплата (аванс)", Open.Kkm.Common.Enums.PaymentType.PredvOplata_Avans, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Последующая оплата (кредит)", Open.Kkm.Common.Enums.PaymentType.PostOplata_Credit, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Иная формат оплаты (встречное представление)", Open.Kkm.Common.Enums.PaymentType.InayaFormaOplaty_VstrechnPredstavl, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип оплаты 6", Open.Kkm.Common.Enums.PaymentType.TipOplati6, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип оплаты 7", Open.Kkm.Common.Enums.PaymentType.TipOplati7, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип оплаты 8", Open.Kkm.Common.Enums.PaymentType.TipOplati8, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип оплаты 9", Open.Kkm.Common.Enums.PaymentType.TipOplati9, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип оплаты 10", Open.Kkm.Common.Enums.PaymentType.TipOplati10, 9)});
      this.imageComboBoxEdit1.Properties.UseCtrlScroll = true;
      this.imageComboBoxEdit1.Size = new System.Drawing.Size(255, 20);
      this.imageComboBoxEdit1.StyleController = this.dataLayoutControlNewPayment;
      this.imageComboBoxEdit1.TabIndex = 4;
      // 
      // calcEdit1
      // 
      this.calcEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsNewKkmCheckPayment, "Sum", true));
      this.calcEdit1.Location = new System.Drawing.Point(87, 36);
      this.calcEdit1.MenuManager = this.ribbon;
      this.calcEdit1.Name = "calcEdit1";
      this.calcEdit1.Properties.Appearance.Options.UseTextOptions = true;
      this.calcEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.calcEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.calcEdit1.Properties.Mask.EditMask = "F";
      this.calcEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.calcEdit1.Size = new System.Drawing.Size(255, 20);
      this.calcEdit1.StyleController = this.dataLayoutControlNewPayment;
      this.calcEdit1.TabIndex = 5;
      // 
      // layoutControlGroup16
      // 
      this.layoutControlGroup16.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.layoutControlGroup16.GroupBordersVisible = false;
      this.layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup17});
      this.layoutControlGroup16.Name = "layoutControlGroup16";
      this.layoutControlGroup16.Size = new System.Drawing.Size(354, 69);
      this.layoutControlGroup16.TextVisible = false;
      // 
      // layoutControlGroup17
      // 
      this.layoutControlGroup17.AllowDrawBackground = false;
      this.layoutControlGroup17.GroupBordersVisible = false;
      this.layoutControlGroup17.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4});
      this.layoutControlGroup17.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup17.Name = "autoGeneratedGroup0";
      this.layoutControlGroup17.Size = new System.Drawing.Size(334, 49);
      // 
      // layoutControlItem1
      // 
      this.layoutControlItem1.Control = this.imageComboBoxEdit1;
      this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem1.Name = "ItemForPaymentType";
      this.layoutControlItem1.Size = new System.Drawing.Size(334, 24);
      this.layoutControlItem1.Text = "Вид оплаты";
      this.layoutControlItem1.TextSize = new System.Drawing.Size(72, 13);
      // 
      // layoutControlItem4
      // 
      this.layoutControlItem4.Control = this.calcEdit1;
      this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem4.Name = "ItemForSum";
      this.layoutControlItem4.Size = new System.Drawing.Size(334, 25);
      this.layoutControlItem4.Text = "Сумма оплаты";
      this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
      // 
      // dockPanelNewParam
      // 
      this.dockPanelNewParam.ActiveChild = this.dockPanelNewDopParam;
      this.dockPanelNewParam.Controls.Add(this.dockPanelNewDopParam);
      this.dockPanelNewParam.Controls.Add(this.dockPanelCloseCheck);
      this.dockPanelNewParam.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dockPanelNewParam.ID = new System.Guid("fa28c484-1348-400b-aed8-d21e87ea4ce7");
      this.dockPanelNewParam.Location = new System.Drawing.Point(0, 359);
      this.dockPanelNewParam.Name = "dockPanelNewParam";
      this.dockPanelNewParam.OriginalSize = new System.Drawing.Size(354, 537);
      this.dockPanelNewParam.Size = new System.Drawing.Size(355, 233);
      this.dockPanelNewParam.Tabbed = true;
      this.dockPanelNewParam.Text = "panelContainer1";
      // 
      // dockPanelNewDopParam
      // 
      this.dockPanelNewDopParam.Controls.Add(this.controlContainer2);
      customHeaderButtonImageOptions6.Image = Properties.Resources.addfile_16x164;
      this.dockPanelNewDopParam.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Добавить", true, customHeaderButtonImageOptions6, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject6, null, -1)});
      this.dockPanelNewDopParam.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dockPanelNewDopParam.ID = new System.Guid("1896108c-f270-4c8d-a4a0-6c234f80bc57");
      this.dockPanelNewDopParam.Location = new System.Drawing.Point(1, 29);
      this.dockPanelNewDopParam.Name = "dockPanelNewDopParam";
      this.dockPanelNewDopParam.OriginalSize = new System.Drawing.Size(354, 182);
      this.dockPanelNewDopParam.Size = new System.Drawing.Size(354, 177);
      this.dockPanelNewDopParam.Text = "Новый параметр";
      this.dockPanelNewDopParam.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockPanelNewDopParam_CustomButtonClick);
      // 
      // controlContainer2
      // 
      this.controlContainer2.Controls.Add(this.kkmParamControl);
      this.controlContainer2.Location = new System.Drawing.Point(0, 0);
      this.controlContainer2.Name = "controlContainer2";
      this.controlContainer2.Size = new System.Drawing.Size(354, 177);
      this.controlContainer2.TabIndex = 0;
      // 
      // kkmParamControl
      // 
      this.kkmParamControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.kkmParamControl.Location = new System.Drawing.Point(0, 0);
      this.kkmParamControl.Name = "kkmParamControl";
      this.kkmParamControl.Size = new System.Drawing.Size(354, 177);
      this.kkmParamControl.TabIndex = 0;
      // 
      // dockPanelCloseCheck
      // 
      this.dockPanelCloseCheck.Controls.Add(this.controlContainer4);
      customHeaderButtonImageOptions7.Image = Properties.Resources.addfile_16x166;
      this.dockPanelCloseCheck.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Добавить", true, customHeaderButtonImageOptions7, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject7, null, -1)});
      this.dockPanelCloseCheck.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dockPanelCloseCheck.FloatVertical = true;
      this.dockPanelCloseCheck.ID = new System.Guid("5d343b06-47fa-4a40-87da-82ad5a4b6efd");
      this.dockPanelCloseCheck.Location = new System.Drawing.Point(1, 29);
      this.dockPanelCloseCheck.Name = "dockPanelCloseCheck";
      this.dockPanelCloseCheck.OriginalSize = new System.Drawing.Size(354, 182);
      this.dockPanelCloseCheck.Size = new System.Drawing.Size(354, 177);
      this.dockPanelCloseCheck.Text = "Реквизиты закрытия чека";
      // 
      // controlContainer4
      // 
      this.controlContainer4.Location = new System.Drawing.Point(0, 0);
      this.controlContainer4.Name = "controlContainer4";
      this.controlContainer4.Size = new System.Drawing.Size(354, 177);
      this.controlContainer4.TabIndex = 0;
      // 
      // panelContainer2
      // 
      this.panelContainer2.ActiveChild = this.dockPanelStatus;
      this.panelContainer2.Controls.Add(this.dockPanelStatus);
      this.panelContainer2.Controls.Add(this.dockPanelTape);
      this.panelContainer2.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
      this.panelContainer2.FloatVertical = true;
      this.panelContainer2.ID = new System.Guid("5c91fb76-03b6-47e2-8fb5-c8af54a9fce4");
      this.panelContainer2.Location = new System.Drawing.Point(0, 144);
      this.panelContainer2.Name = "panelContainer2";
      this.panelContainer2.OriginalSize = new System.Drawing.Size(285, 537);
      this.panelContainer2.Size = new System.Drawing.Size(285, 592);
      this.panelContainer2.Tabbed = true;
      this.panelContainer2.Text = "panelContainer2";
      // 
      // dockPanelStatus
      // 
      this.dockPanelStatus.Controls.Add(this.dockPanel2_Container);
      customHeaderButtonImageOptions8.Image = Properties.Resources.refreshpivottable_16x16;
      this.dockPanelStatus.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
            new DevExpress.XtraBars.Docking.CustomHeaderButton("Обновить", true, customHeaderButtonImageOptions8, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "", -1, true, null, true, false, true, serializableAppearanceObject8, null, -1)});
      this.dockPanelStatus.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dockPanelStatus.FloatVertical = true;
      this.dockPanelStatus.ID = new System.Guid("a2a1582e-2358-450b-aff8-68441244a272");
      this.dockPanelStatus.Location = new System.Drawing.Point(0, 28);
      this.dockPanelStatus.Name = "dockPanelStatus";
      this.dockPanelStatus.OriginalSize = new System.Drawing.Size(284, 537);
      this.dockPanelStatus.Size = new System.Drawing.Size(284, 537);
      this.dockPanelStatus.Text = "Статус";
      this.dockPanelStatus.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockPanelStatus_CustomButtonClick);
      // 
      // dockPanel2_Container
      // 
      this.dockPanel2_Container.Controls.Add(this.propertyGridControl1);
      this.dockPanel2_Container.Location = new System.Drawing.Point(0, 0);
      this.dockPanel2_Container.Name = "dockPanel2_Container";
      this.dockPanel2_Container.Size = new System.Drawing.Size(284, 537);
      this.dockPanel2_Container.TabIndex = 0;
      // 
      // dockPanelTape
      // 
      this.dockPanelTape.Controls.Add(this.controlContainer3);
      this.dockPanelTape.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      this.dockPanelTape.FloatVertical = true;
      this.dockPanelTape.ID = new System.Guid("d890103c-5499-49d1-b4e3-fb43c8c60d0e");
      this.dockPanelTape.Location = new System.Drawing.Point(0, 28);
      this.dockPanelTape.Name = "dockPanelTape";
      this.dockPanelTape.OriginalSize = new System.Drawing.Size(284, 537);
      this.dockPanelTape.Size = new System.Drawing.Size(284, 537);
      this.dockPanelTape.Text = "Лента/Чек";
      // 
      // controlContainer3
      // 
      this.controlContainer3.Controls.Add(this.memoTape);
      this.controlContainer3.Location = new System.Drawing.Point(0, 0);
      this.controlContainer3.Name = "controlContainer3";
      this.controlContainer3.Size = new System.Drawing.Size(284, 537);
      this.controlContainer3.TabIndex = 0;
      // 
      // memoTape
      // 
      this.memoTape.Dock = System.Windows.Forms.DockStyle.Fill;
      this.memoTape.Location = new System.Drawing.Point(0, 0);
      this.memoTape.MenuManager = this.ribbon;
      this.memoTape.Name = "memoTape";
      this.memoTape.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.memoTape.Properties.Appearance.Options.UseFont = true;
      this.memoTape.Properties.ReadOnly = true;
      this.memoTape.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.memoTape.Properties.UseReadOnlyAppearance = false;
      this.memoTape.Size = new System.Drawing.Size(284, 537);
      this.memoTape.TabIndex = 0;
      // 
      // frmKkmConsole
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1312, 768);
      this.Controls.Add(this.layoutControl);
      this.Controls.Add(this.panelContainer2);
      this.Controls.Add(this.panelContainer3);
      this.Controls.Add(this.ribbonStatusBar);
      this.Controls.Add(this.ribbon);
      this.Name = "frmKkmConsole";
      this.Ribbon = this.ribbon;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "frmKkmConsole";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKkmConsole_FormClosing);
      ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.barAndDockingControllerMain)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
      this.layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsNewKkmCheckPayment)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsNewPosition)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bsOptions)).EndInit();
      this.dockPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
      this.panelContainer3.ResumeLayout(false);
      this.dockPanelNewPosition.ResumeLayout(false);
      this.dockPanel3_Container.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControlNewPosition)).EndInit();
      this.dataLayoutControlNewPosition.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CountTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.InputPriceTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.InputSumTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TaxTypeImageComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DepartmentNumberTextEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.SposobRaschetaImageComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.PredmetRaschetaImageComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForCount)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForInputPrice)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForInputSum)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxType)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForDepartmentNumber)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForSposobRascheta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ItemForPredmetRascheta)).EndInit();
      this.dockPanelNewPayment.ResumeLayout(false);
      this.controlContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControlNewPayment)).EndInit();
      this.dataLayoutControlNewPayment.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.calcEdit1.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup16)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup17)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
      this.dockPanelNewParam.ResumeLayout(false);
      this.dockPanelNewDopParam.ResumeLayout(false);
      this.controlContainer2.ResumeLayout(false);
      this.dockPanelCloseCheck.ResumeLayout(false);
      this.panelContainer2.ResumeLayout(false);
      this.dockPanelStatus.ResumeLayout(false);
      this.dockPanel2_Container.ResumeLayout(false);
      this.dockPanelTape.ResumeLayout(false);
      this.controlContainer3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.memoTape.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
    private DevExpress.XtraBars.Ribbon.RibbonPage rpageModule;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraBars.BarAndDockingController barAndDockingControllerMain;
    private DevExpress.XtraLayout.LayoutControl layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private System.Windows.Forms.BindingSource bsOptions;
    private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository;
    private DevExpress.XtraBars.BarButtonItem iClose;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgActions;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgClose;
    private DevExpress.XtraBars.BarButtonItem iDisconnectFromKkm;
    private DevExpress.XtraBars.BarSubItem iKkmTests;
    private DevExpress.XtraBars.BarButtonItem iOpenSmena;
    private DevExpress.XtraBars.BarButtonItem iCloseSmena;
    private DevExpress.XtraBars.BarSubItem iReports;
    private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
    private DevExpress.XtraBars.BarSubItem iOpenCheck;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgCheck;
    private DevExpress.XtraBars.BarButtonItem iCloseCheck;
    private DevExpress.XtraBars.BarButtonItem iCancelCheck;
    private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
    private Dorvanex.Kkm.Manager.UI.Controls.KkmCheckControl kkmCheckControl1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckPrihod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckVozvratPrihod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckRashod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckVozvratRashod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckCorrectionPrihod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckCorrectionVozratPrihod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckCorrectionRashod;
    private DevExpress.XtraBars.BarButtonItem iOpenCheckCorrectionVozratRashod;
    private System.Windows.Forms.BindingSource bsNewPosition;
    private System.Windows.Forms.BindingSource bsNewKkmCheckPayment;
    private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
    private DevExpress.XtraBars.Docking.DockManager dockManager;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelStatus;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelNewPosition;
    private DevExpress.XtraBars.Docking.ControlContainer dockPanel3_Container;
    private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControlNewPosition;
    private DevExpress.XtraEditors.TextEdit NameTextEdit;
    private DevExpress.XtraEditors.TextEdit CountTextEdit;
    private DevExpress.XtraEditors.TextEdit InputPriceTextEdit;
    private DevExpress.XtraEditors.TextEdit InputSumTextEdit;
    private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeImageComboBoxEdit;
    private DevExpress.XtraEditors.TextEdit DepartmentNumberTextEdit;
    private DevExpress.XtraEditors.ImageComboBoxEdit SposobRaschetaImageComboBoxEdit;
    private DevExpress.XtraEditors.ImageComboBoxEdit PredmetRaschetaImageComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
    private DevExpress.XtraLayout.LayoutControlItem ItemForName;
    private DevExpress.XtraLayout.LayoutControlItem ItemForCount;
    private DevExpress.XtraLayout.LayoutControlItem ItemForInputPrice;
    private DevExpress.XtraLayout.LayoutControlItem ItemForInputSum;
    private DevExpress.XtraLayout.LayoutControlItem ItemForTaxType;
    private DevExpress.XtraLayout.LayoutControlItem ItemForDepartmentNumber;
    private DevExpress.XtraLayout.LayoutControlItem ItemForSposobRascheta;
    private DevExpress.XtraLayout.LayoutControlItem ItemForPredmetRascheta;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelNewPayment;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer1;
    private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControlNewPayment;
    private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
    private DevExpress.XtraEditors.CalcEdit calcEdit1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelNewDopParam;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer2;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelTape;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer3;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelCloseCheck;
    private DevExpress.XtraBars.Docking.ControlContainer controlContainer4;
    private DevExpress.XtraBars.Docking.DockPanel panelContainer2;
    private DevExpress.XtraBars.BarButtonItem IConnectToKkm;
    private DevExpress.XtraBars.Docking.DockPanel panelContainer3;
    private DevExpress.XtraBars.Docking.DockPanel dockPanelNewParam;
    private DevExpress.XtraEditors.MemoEdit memoTape;
    private DevExpress.XtraBars.BarButtonItem iAddMoneyToKkm;
    private DevExpress.XtraBars.BarButtonItem iRemoveMoney4Kkm;
    private Dorvanex.Kkm.Manager.UI.Controls.KkmParamControl kkmParamControl;
    private DevExpress.XtraBars.BarSubItem iKkmDialogs;
  }
}
