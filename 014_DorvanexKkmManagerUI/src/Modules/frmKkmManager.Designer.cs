using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Dorvanex.Kkm.Manager.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using Dorvanex.Kkm.Manager.UI.Controls;

namespace Dorvanex.Kkm.Manager.UI.Modules
{
    partial class frmKkmManager
    {
        private RibbonControl ribbon;
        private RibbonPage rpageModule;
        private RibbonStatusBar ribbonStatusBar;
        private BarAndDockingController barAndDockingControllerMain;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private BindingSource bsOptions;
        private PersistentRepository persistentRepository;
        private RibbonPageGroup rpgActions;

        /// <summary>
        /// Дизайнерская переменная.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private KkmPropertiesControl kkmPropertiesControl1;

        private KkmListControl kkmListControl;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private BarButtonItem iSaveParams;
        private BarButtonItem iResetParamsToDefault;
        private BarButtonItem iTestKkmConnection;
        private RibbonPageGroup rpgCntKkm;
        private BarButtonItem iOpenKkmConsole;
        private BarButtonItem iNewKkm;
        private BarButtonItem iRemoveKkm;
        private BarButtonItem iSetAsMainProfile;
        private BarButtonItem iShowAtol10Test;
        private RibbonPageGroup rpgDriver;
        private BarButtonItem iShowShtrih4Test;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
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
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKkmManager));
            ribbon = new RibbonControl();
            barAndDockingControllerMain = new BarAndDockingController();
            iSaveParams = new BarButtonItem();
            iResetParamsToDefault = new BarButtonItem();
            iTestKkmConnection = new BarButtonItem();
            iOpenKkmConsole = new BarButtonItem();
            iNewKkm = new BarButtonItem();
            iRemoveKkm = new BarButtonItem();
            iSetAsMainProfile = new BarButtonItem();
            iShowAtol10Test = new BarButtonItem();
            iShowShtrih4Test = new BarButtonItem();
            rpageModule = new RibbonPage();
            rpgActions = new RibbonPageGroup();
            rpgCntKkm = new RibbonPageGroup();
            rpgDriver = new RibbonPageGroup();
            ribbonStatusBar = new RibbonStatusBar();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            kkmPropertiesControl1 = new KkmPropertiesControl();
            kkmListControl = new KkmListControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            bsOptions = new BindingSource();
            persistentRepository = new DevExpress.XtraEditors.Repository.PersistentRepository();
            ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingControllerMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(bsOptions)).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.AutoHideEmptyItems = true;
            ribbon.Controller = barAndDockingControllerMain;
            // 
            // 
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new BarItem[] {
            ribbon.ExpandCollapseItem,
            iSaveParams,
            iResetParamsToDefault,
            iTestKkmConnection,
            iOpenKkmConsole,
            iNewKkm,
            iRemoveKkm,
            iSetAsMainProfile,
            iShowAtol10Test,
            iShowShtrih4Test});
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.MaxItemId = 15;
            ribbon.MdiMergeStyle = RibbonMdiMergeStyle.Always;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] {
            rpageModule});
            ribbon.RibbonStyle = RibbonControlStyle.Office2010;
            ribbon.Size = new System.Drawing.Size(1106, 144);
            ribbon.StatusBar = ribbonStatusBar;
            // 
            // barAndDockingControllerMain
            // 
            barAndDockingControllerMain.LookAndFeel.SkinName = "Office 2010 Silver";
            barAndDockingControllerMain.LookAndFeel.UseDefaultLookAndFeel = false;
            barAndDockingControllerMain.PropertiesBar.AllowLinkLighting = false;
            // 
            // iSaveParams
            // 
            iSaveParams.Caption = "Сохранить параметры";
            iSaveParams.Id = 5;
            iSaveParams.ImageOptions.Image = Resources.save_32x32;
            iSaveParams.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("iSaveParams.ImageOptions.LargeImage")));
            iSaveParams.Name = "iSaveParams";
            iSaveParams.ItemClick += ISaveParams_ItemClick;
            // 
            // iResetParamsToDefault
            // 
            iResetParamsToDefault.Caption = "Сброс параметров";
            iResetParamsToDefault.Id = 6;
            iResetParamsToDefault.ImageOptions.Image = Resources.clear_16x16;
            iResetParamsToDefault.ImageOptions.LargeImage = Resources.clear_32x32;
            iResetParamsToDefault.Name = "iResetParamsToDefault";
            iResetParamsToDefault.ItemClick += IResetParamsToDefault_ItemClick;
            // 
            // iTestKkmConnection
            // 
            iTestKkmConnection.Caption = "Проверка соединения";
            iTestKkmConnection.Id = 7;
            iTestKkmConnection.ImageOptions.Image = Resources.checkbox2_16x16;
            iTestKkmConnection.ImageOptions.LargeImage = Resources.checkbox2_32x32;
            iTestKkmConnection.Name = "iTestKkmConnection";
            iTestKkmConnection.ItemClick += iTestKkmConnection_ItemClick;
            // 
            // iOpenKkmConsole
            // 
            iOpenKkmConsole.Caption = "Консоль ККМ";
            iOpenKkmConsole.Id = 9;
            iOpenKkmConsole.ImageOptions.Image = Resources.fax_16x161;
            iOpenKkmConsole.ImageOptions.LargeImage = Resources.fax_32x321;
            iOpenKkmConsole.Name = "iOpenKkmConsole";
            iOpenKkmConsole.ItemClick += IOpenKkmConsole_ItemClick;
            // 
            // iNewKkm
            // 
            iNewKkm.Caption = "Добавить ККМ";
            iNewKkm.Id = 10;
            iNewKkm.ImageOptions.Image = Resources.additem_16x16;
            iNewKkm.ImageOptions.LargeImage = Resources.additem_32x32;
            iNewKkm.Name = "iNewKkm";
            iNewKkm.ItemClick += INewKkm_ItemClick;
            // 
            // iRemoveKkm
            // 
            iRemoveKkm.Caption = "Удалить ККМ";
            iRemoveKkm.Id = 11;
            iRemoveKkm.ImageOptions.Image = Resources.removeitem_16x16;
            iRemoveKkm.ImageOptions.LargeImage = Resources.removeitem_32x32;
            iRemoveKkm.Name = "iRemoveKkm";
            iRemoveKkm.ItemClick += IRemoveKkm_ItemClick;
            // 
            // iSetAsMainProfile
            // 
            iSetAsMainProfile.Caption = "Назначить ККМ как основную";
            iSetAsMainProfile.Id = 12;
            iSetAsMainProfile.ImageOptions.Image = Resources.feature_16x16;
            iSetAsMainProfile.ImageOptions.LargeImage = Resources.feature_32x32;
            iSetAsMainProfile.Name = "iSetAsMainProfile";
            iSetAsMainProfile.ItemClick += iSetAsMainProfile_ItemClick;
            // 
            // iShowAtol10Test
            // 
            iShowAtol10Test.Caption = "Тестовая утилита ККТ АТОЛ 10";
            iShowAtol10Test.Id = 13;
            iShowAtol10Test.ImageOptions.Image = Resources.atol_16;
            iShowAtol10Test.ImageOptions.LargeImage = Resources.atol_32;
            iShowAtol10Test.Name = "iShowAtol10Test";
            iShowAtol10Test.ItemClick += iShowAtol10Test_ItemClick;
            // 
            // iShowShtrih4Test
            // 
            iShowShtrih4Test.Caption = "Тестовая утилита ККТ Штрих-М";
            iShowShtrih4Test.Id = 14;
            iShowShtrih4Test.ImageOptions.LargeImage = Resources.shtrih_32;
            iShowShtrih4Test.Name = "iShowShtrih4Test";
            iShowShtrih4Test.ItemClick += iShowShtrih4Test_ItemClick;
            // 
            // rpageModule
            // 
            rpageModule.Groups.AddRange(new RibbonPageGroup[] {
            rpgActions,
            rpgCntKkm,
            rpgDriver});
            rpageModule.Name = "rpageModule";
            rpageModule.Text = "Модуль";
            // 
            // rpgActions
            // 
            rpgActions.ItemLinks.Add(iNewKkm);
            rpgActions.ItemLinks.Add(iRemoveKkm);
            rpgActions.ItemLinks.Add(iSetAsMainProfile);
            rpgActions.ItemLinks.Add(iTestKkmConnection, true);
            rpgActions.ItemLinks.Add(iOpenKkmConsole);
            rpgActions.Name = "rpgActions";
            rpgActions.Text = "Действия";
            // 
            // rpgCntKkm
            // 
            rpgCntKkm.ItemLinks.Add(iSaveParams, true);
            rpgCntKkm.ItemLinks.Add(iResetParamsToDefault);
            rpgCntKkm.Name = "rpgCntKkm";
            rpgCntKkm.Text = "Параметры";
            // 
            // rpgDriver
            // 
            rpgDriver.ItemLinks.Add(iShowAtol10Test);
            rpgDriver.ItemLinks.Add(iShowShtrih4Test);
            rpgDriver.Name = "rpgDriver";
            rpgDriver.Text = "Драйвер";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 736);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new System.Drawing.Size(1106, 32);
            ribbonStatusBar.Visible = false;
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(kkmPropertiesControl1);
            layoutControl.Controls.Add(kkmListControl);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 144);
            layoutControl.Name = "layoutControl";
            layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(635, 329, 650, 400);
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new System.Drawing.Size(1106, 592);
            layoutControl.TabIndex = 3;
            layoutControl.Text = "layoutControl";
            // 
            // kkmPropertiesControl1
            // 
            kkmPropertiesControl1.ListControl = null;
            kkmPropertiesControl1.Location = new System.Drawing.Point(357, 0);
            kkmPropertiesControl1.Name = "kkmPropertiesControl1";
            kkmPropertiesControl1.Size = new System.Drawing.Size(732, 655);
            kkmPropertiesControl1.TabIndex = 5;
            // 
            // kkmListControl
            // 
            kkmListControl.Location = new System.Drawing.Point(0, 0);
            kkmListControl.Name = "kkmListControl";
            kkmListControl.PropertiesControl = kkmPropertiesControl1;
            kkmListControl.Size = new System.Drawing.Size(352, 655);
            kkmListControl.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem2,
            splitterItem1});
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(1089, 655);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = kkmListControl;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Size = new System.Drawing.Size(352, 655);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = kkmPropertiesControl1;
            layoutControlItem2.Location = new System.Drawing.Point(357, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem2.Size = new System.Drawing.Size(732, 655);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            splitterItem1.AllowHotTrack = true;
            splitterItem1.Location = new System.Drawing.Point(352, 0);
            splitterItem1.Name = "splitterItem1";
            splitterItem1.Size = new System.Drawing.Size(5, 655);
            // 
            // bsOptions
            // 
            bsOptions.DataSource = typeof(Dorvanex.Kkm.Manager.Properties.SettingsDorvanex);
            // 
            // frmKkmManager
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1106, 768);
            Controls.Add(layoutControl);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Name = "frmKkmManager";
            Ribbon = ribbon;
            StatusBar = ribbonStatusBar;
            Text = "frmKkmManager";
            FormClosing += frmKkmManager_FormClosing;
            ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(barAndDockingControllerMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControl)).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(bsOptions)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
