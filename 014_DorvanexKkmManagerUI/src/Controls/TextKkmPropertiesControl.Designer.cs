namespace Dorvanex.Kkm.Manager.UI.Controls {
    partial class TextKkmPropertiesControl
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.ZavodNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FnNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FfdVersionImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.RegNumDeviceTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.FnsWebSiteTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameOrgTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.InnOrgTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AddressRaschetTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.AddressMestaRaschetovTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.EmailSenderOrgTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.TaxSystemImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.OfdNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.InnOfdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.IsRaschetInInternetCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IsRaschetUslugCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IsLotteryCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IsAzartGamesCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.IsPodakcizTovarCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupTcpIp = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForZavodNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForFnNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForFfdVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForRegNumDevice = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForFnsWebSite = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForNameOrg = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForInnOrg = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddressRaschet = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAddressMestaRaschetov = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForEmailSenderOrg = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTaxSystem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForOfdName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForInnOfd = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForIsRaschetInInternet = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForIsRaschetUslug = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForIsLottery = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForIsAzartGames = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForIsPodakcizTovar = new DevExpress.XtraLayout.LayoutControlItem();
            this.bsParams = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZavodNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FnNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FfdVersionImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegNumDeviceTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FnsWebSiteTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameOrgTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InnOrgTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressRaschetTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressMestaRaschetovTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailSenderOrgTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxSystemImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OfdNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InnOfdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsRaschetInInternetCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsRaschetUslugCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsLotteryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsAzartGamesCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPodakcizTovarCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTcpIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForZavodNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFnNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFfdVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegNumDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFnsWebSite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNameOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForInnOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddressRaschet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddressMestaRaschetov)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEmailSenderOrg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxSystem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForOfdName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForInnOfd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsRaschetInInternet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsRaschetUslug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsLottery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsAzartGames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsPodakcizTovar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParams)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.AllowGeneratingCollectionProperties = DevExpress.Utils.DefaultBoolean.False;
            this.dataLayoutControl1.BackColor = System.Drawing.Color.White;
            this.dataLayoutControl1.Controls.Add(this.ZavodNumberTextEdit);
            this.dataLayoutControl1.Controls.Add(this.FnNumberTextEdit);
            this.dataLayoutControl1.Controls.Add(this.FfdVersionImageComboBoxEdit);
            this.dataLayoutControl1.Controls.Add(this.RegNumDeviceTextEdit);
            this.dataLayoutControl1.Controls.Add(this.FnsWebSiteTextEdit);
            this.dataLayoutControl1.Controls.Add(this.NameOrgTextEdit);
            this.dataLayoutControl1.Controls.Add(this.InnOrgTextEdit);
            this.dataLayoutControl1.Controls.Add(this.AddressRaschetTextEdit);
            this.dataLayoutControl1.Controls.Add(this.AddressMestaRaschetovTextEdit);
            this.dataLayoutControl1.Controls.Add(this.EmailSenderOrgTextEdit);
            this.dataLayoutControl1.Controls.Add(this.TaxSystemImageComboBoxEdit);
            this.dataLayoutControl1.Controls.Add(this.OfdNameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.InnOfdTextEdit);
            this.dataLayoutControl1.Controls.Add(this.IsRaschetInInternetCheckEdit);
            this.dataLayoutControl1.Controls.Add(this.IsRaschetUslugCheckEdit);
            this.dataLayoutControl1.Controls.Add(this.IsLotteryCheckEdit);
            this.dataLayoutControl1.Controls.Add(this.IsAzartGamesCheckEdit);
            this.dataLayoutControl1.Controls.Add(this.IsPodakcizTovarCheckEdit);
            this.dataLayoutControl1.DataSource = this.bsParams;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(680, 282, 650, 400);
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(633, 574);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // ZavodNumberTextEdit
            // 
            this.ZavodNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ZavodNumber", true));
            this.ZavodNumberTextEdit.Location = new System.Drawing.Point(200, 43);
            this.ZavodNumberTextEdit.Name = "ZavodNumberTextEdit";
            this.ZavodNumberTextEdit.Size = new System.Drawing.Size(409, 20);
            this.ZavodNumberTextEdit.StyleController = this.dataLayoutControl1;
            this.ZavodNumberTextEdit.TabIndex = 4;
            // 
            // FnNumberTextEdit
            // 
            this.FnNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "FnNumber", true));
            this.FnNumberTextEdit.Location = new System.Drawing.Point(200, 67);
            this.FnNumberTextEdit.Name = "FnNumberTextEdit";
            this.FnNumberTextEdit.Size = new System.Drawing.Size(409, 20);
            this.FnNumberTextEdit.StyleController = this.dataLayoutControl1;
            this.FnNumberTextEdit.TabIndex = 5;
            // 
            // FfdVersionImageComboBoxEdit
            // 
            this.FfdVersionImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "FfdVersion", true));
            this.FfdVersionImageComboBoxEdit.Location = new System.Drawing.Point(200, 91);
            this.FfdVersionImageComboBoxEdit.Name = "FfdVersionImageComboBoxEdit";
            this.FfdVersionImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.FfdVersionImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.FfdVersionImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.FfdVersionImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FfdVersionImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ФФД 1.0", Open.Kkm.Common.Enums.FfdVersion.Ffd10, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ФФД 1.1", Open.Kkm.Common.Enums.FfdVersion.Ffd11, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ФФД 1.2", Open.Kkm.Common.Enums.FfdVersion.Ffd12, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ФФД 1.05", Open.Kkm.Common.Enums.FfdVersion.Ffd105, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Неизвестная версия ФФД", Open.Kkm.Common.Enums.FfdVersion.Unknown, 4)});
            this.FfdVersionImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.FfdVersionImageComboBoxEdit.Size = new System.Drawing.Size(409, 20);
            this.FfdVersionImageComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.FfdVersionImageComboBoxEdit.TabIndex = 6;
            // 
            // RegNumDeviceTextEdit
            // 
            this.RegNumDeviceTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "RegNumDevice", true));
            this.RegNumDeviceTextEdit.Location = new System.Drawing.Point(200, 115);
            this.RegNumDeviceTextEdit.Name = "RegNumDeviceTextEdit";
            this.RegNumDeviceTextEdit.Size = new System.Drawing.Size(409, 20);
            this.RegNumDeviceTextEdit.StyleController = this.dataLayoutControl1;
            this.RegNumDeviceTextEdit.TabIndex = 7;
            // 
            // FnsWebSiteTextEdit
            // 
            this.FnsWebSiteTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "FnsWebSite", true));
            this.FnsWebSiteTextEdit.Location = new System.Drawing.Point(200, 139);
            this.FnsWebSiteTextEdit.Name = "FnsWebSiteTextEdit";
            this.FnsWebSiteTextEdit.Size = new System.Drawing.Size(409, 20);
            this.FnsWebSiteTextEdit.StyleController = this.dataLayoutControl1;
            this.FnsWebSiteTextEdit.TabIndex = 8;
            // 
            // NameOrgTextEdit
            // 
            this.NameOrgTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "NameOrg", true));
            this.NameOrgTextEdit.Location = new System.Drawing.Point(200, 163);
            this.NameOrgTextEdit.Name = "NameOrgTextEdit";
            this.NameOrgTextEdit.Size = new System.Drawing.Size(409, 20);
            this.NameOrgTextEdit.StyleController = this.dataLayoutControl1;
            this.NameOrgTextEdit.TabIndex = 9;
            // 
            // InnOrgTextEdit
            // 
            this.InnOrgTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "InnOrg", true));
            this.InnOrgTextEdit.Location = new System.Drawing.Point(200, 187);
            this.InnOrgTextEdit.Name = "InnOrgTextEdit";
            this.InnOrgTextEdit.Size = new System.Drawing.Size(409, 20);
            this.InnOrgTextEdit.StyleController = this.dataLayoutControl1;
            this.InnOrgTextEdit.TabIndex = 10;
            // 
            // AddressRaschetTextEdit
            // 
            this.AddressRaschetTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "AddressRaschet", true));
            this.AddressRaschetTextEdit.Location = new System.Drawing.Point(200, 211);
            this.AddressRaschetTextEdit.Name = "AddressRaschetTextEdit";
            this.AddressRaschetTextEdit.Size = new System.Drawing.Size(409, 20);
            this.AddressRaschetTextEdit.StyleController = this.dataLayoutControl1;
            this.AddressRaschetTextEdit.TabIndex = 11;
            // 
            // AddressMestaRaschetovTextEdit
            // 
            this.AddressMestaRaschetovTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "AddressMestaRaschetov", true));
            this.AddressMestaRaschetovTextEdit.Location = new System.Drawing.Point(200, 235);
            this.AddressMestaRaschetovTextEdit.Name = "AddressMestaRaschetovTextEdit";
            this.AddressMestaRaschetovTextEdit.Size = new System.Drawing.Size(409, 20);
            this.AddressMestaRaschetovTextEdit.StyleController = this.dataLayoutControl1;
            this.AddressMestaRaschetovTextEdit.TabIndex = 12;
            // 
            // EmailSenderOrgTextEdit
            // 
            this.EmailSenderOrgTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "EmailSenderOrg", true));
            this.EmailSenderOrgTextEdit.Location = new System.Drawing.Point(200, 259);
            this.EmailSenderOrgTextEdit.Name = "EmailSenderOrgTextEdit";
            this.EmailSenderOrgTextEdit.Size = new System.Drawing.Size(409, 20);
            this.EmailSenderOrgTextEdit.StyleController = this.dataLayoutControl1;
            this.EmailSenderOrgTextEdit.TabIndex = 13;
            // 
            // TaxSystemImageComboBoxEdit
            // 
            this.TaxSystemImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxSystem", true));
            this.TaxSystemImageComboBoxEdit.Location = new System.Drawing.Point(200, 283);
            this.TaxSystemImageComboBoxEdit.Name = "TaxSystemImageComboBoxEdit";
            this.TaxSystemImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.TaxSystemImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxSystemImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxSystemImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxSystemImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Общая (ОСН) / Традиционная", Open.Kkm.Common.Enums.TaxTypeSystem.Osn, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Упрощенная Доход (УСН доход)", Open.Kkm.Common.Enums.TaxTypeSystem.Usn_Dohod, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Упрощенная Доход-Расход (УСН доход-расход)", Open.Kkm.Common.Enums.TaxTypeSystem.Usn_Dohod_Rashod, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Единый налог на вмененный доход (ЕНВД)", Open.Kkm.Common.Enums.TaxTypeSystem.Envd, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Единый сельскохозяйственный налог (ЕСН)", Open.Kkm.Common.Enums.TaxTypeSystem.Eshn, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Патентная (ПСН)", Open.Kkm.Common.Enums.TaxTypeSystem.Patent, 5)});
            this.TaxSystemImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TaxSystemImageComboBoxEdit.Size = new System.Drawing.Size(409, 20);
            this.TaxSystemImageComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.TaxSystemImageComboBoxEdit.TabIndex = 14;
            // 
            // OfdNameTextEdit
            // 
            this.OfdNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "OfdName", true));
            this.OfdNameTextEdit.Location = new System.Drawing.Point(200, 307);
            this.OfdNameTextEdit.Name = "OfdNameTextEdit";
            this.OfdNameTextEdit.Size = new System.Drawing.Size(409, 20);
            this.OfdNameTextEdit.StyleController = this.dataLayoutControl1;
            this.OfdNameTextEdit.TabIndex = 15;
            // 
            // InnOfdTextEdit
            // 
            this.InnOfdTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "InnOfd", true));
            this.InnOfdTextEdit.Location = new System.Drawing.Point(200, 331);
            this.InnOfdTextEdit.Name = "InnOfdTextEdit";
            this.InnOfdTextEdit.Size = new System.Drawing.Size(409, 20);
            this.InnOfdTextEdit.StyleController = this.dataLayoutControl1;
            this.InnOfdTextEdit.TabIndex = 16;
            // 
            // IsRaschetInInternetCheckEdit
            // 
            this.IsRaschetInInternetCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "IsRaschetInInternet", true));
            this.IsRaschetInInternetCheckEdit.Location = new System.Drawing.Point(24, 355);
            this.IsRaschetInInternetCheckEdit.Name = "IsRaschetInInternetCheckEdit";
            this.IsRaschetInInternetCheckEdit.Properties.Caption = "Признак ККТ для расчетов в сети Интернет (1108)";
            this.IsRaschetInInternetCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.IsRaschetInInternetCheckEdit.Size = new System.Drawing.Size(585, 19);
            this.IsRaschetInInternetCheckEdit.StyleController = this.dataLayoutControl1;
            this.IsRaschetInInternetCheckEdit.TabIndex = 17;
            // 
            // IsRaschetUslugCheckEdit
            // 
            this.IsRaschetUslugCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "IsRaschetUslug", true));
            this.IsRaschetUslugCheckEdit.Location = new System.Drawing.Point(24, 378);
            this.IsRaschetUslugCheckEdit.Name = "IsRaschetUslugCheckEdit";
            this.IsRaschetUslugCheckEdit.Properties.Caption = "Признак расчетов за услуги (1109)";
            this.IsRaschetUslugCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.IsRaschetUslugCheckEdit.Size = new System.Drawing.Size(585, 19);
            this.IsRaschetUslugCheckEdit.StyleController = this.dataLayoutControl1;
            this.IsRaschetUslugCheckEdit.TabIndex = 18;
            // 
            // IsLotteryCheckEdit
            // 
            this.IsLotteryCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "IsLottery", true));
            this.IsLotteryCheckEdit.Location = new System.Drawing.Point(24, 401);
            this.IsLotteryCheckEdit.Name = "IsLotteryCheckEdit";
            this.IsLotteryCheckEdit.Properties.Caption = "Признак проведения лотерей (1126)";
            this.IsLotteryCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.IsLotteryCheckEdit.Size = new System.Drawing.Size(585, 19);
            this.IsLotteryCheckEdit.StyleController = this.dataLayoutControl1;
            this.IsLotteryCheckEdit.TabIndex = 19;
            // 
            // IsAzartGamesCheckEdit
            // 
            this.IsAzartGamesCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "IsAzartGames", true));
            this.IsAzartGamesCheckEdit.Location = new System.Drawing.Point(24, 424);
            this.IsAzartGamesCheckEdit.Name = "IsAzartGamesCheckEdit";
            this.IsAzartGamesCheckEdit.Properties.Caption = "Признак проведения азартных игр (1193)";
            this.IsAzartGamesCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.IsAzartGamesCheckEdit.Size = new System.Drawing.Size(585, 19);
            this.IsAzartGamesCheckEdit.StyleController = this.dataLayoutControl1;
            this.IsAzartGamesCheckEdit.TabIndex = 20;
            // 
            // IsPodakcizTovarCheckEdit
            // 
            this.IsPodakcizTovarCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "IsPodakcizTovar", true));
            this.IsPodakcizTovarCheckEdit.Location = new System.Drawing.Point(24, 447);
            this.IsPodakcizTovarCheckEdit.Name = "IsPodakcizTovarCheckEdit";
            this.IsPodakcizTovarCheckEdit.Properties.Caption = "Признак подакцизного товара (1207)";
            this.IsPodakcizTovarCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.IsPodakcizTovarCheckEdit.Size = new System.Drawing.Size(585, 19);
            this.IsPodakcizTovarCheckEdit.StyleController = this.dataLayoutControl1;
            this.IsPodakcizTovarCheckEdit.TabIndex = 21;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(633, 574);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AllowDrawBackground = false;
            this.layoutControlGroup2.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.layoutControlGroup2.BackgroundImageOptions.Visible = true;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.groupTcpIp});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "autoGeneratedGroup0";
            this.layoutControlGroup2.Size = new System.Drawing.Size(613, 554);
            // 
            // groupTcpIp
            // 
            this.groupTcpIp.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.groupTcpIp.BackgroundImageOptions.Visible = true;
            this.groupTcpIp.GroupStyle = DevExpress.Utils.GroupStyle.Light;
            this.groupTcpIp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForZavodNumber,
            this.ItemForFnNumber,
            this.ItemForFfdVersion,
            this.ItemForRegNumDevice,
            this.ItemForFnsWebSite,
            this.ItemForNameOrg,
            this.ItemForInnOrg,
            this.ItemForAddressRaschet,
            this.ItemForAddressMestaRaschetov,
            this.ItemForEmailSenderOrg,
            this.ItemForTaxSystem,
            this.ItemForOfdName,
            this.ItemForInnOfd,
            this.ItemForIsRaschetInInternet,
            this.ItemForIsRaschetUslug,
            this.ItemForIsLottery,
            this.ItemForIsAzartGames,
            this.ItemForIsPodakcizTovar});
            this.groupTcpIp.Location = new System.Drawing.Point(0, 0);
            this.groupTcpIp.Name = "groupTcpIp";
            this.groupTcpIp.Size = new System.Drawing.Size(613, 554);
            this.groupTcpIp.Text = "Параметры регистрации";
            // 
            // ItemForZavodNumber
            // 
            this.ItemForZavodNumber.Control = this.ZavodNumberTextEdit;
            this.ItemForZavodNumber.Location = new System.Drawing.Point(0, 0);
            this.ItemForZavodNumber.Name = "ItemForZavodNumber";
            this.ItemForZavodNumber.Size = new System.Drawing.Size(589, 24);
            this.ItemForZavodNumber.Text = "Заводской номер ККТ";
            this.ItemForZavodNumber.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForFnNumber
            // 
            this.ItemForFnNumber.Control = this.FnNumberTextEdit;
            this.ItemForFnNumber.Location = new System.Drawing.Point(0, 24);
            this.ItemForFnNumber.Name = "ItemForFnNumber";
            this.ItemForFnNumber.Size = new System.Drawing.Size(589, 24);
            this.ItemForFnNumber.Text = "ФН №";
            this.ItemForFnNumber.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForFfdVersion
            // 
            this.ItemForFfdVersion.Control = this.FfdVersionImageComboBoxEdit;
            this.ItemForFfdVersion.Location = new System.Drawing.Point(0, 48);
            this.ItemForFfdVersion.Name = "ItemForFfdVersion";
            this.ItemForFfdVersion.Size = new System.Drawing.Size(589, 24);
            this.ItemForFfdVersion.Text = "Версия ФФД";
            this.ItemForFfdVersion.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForRegNumDevice
            // 
            this.ItemForRegNumDevice.Control = this.RegNumDeviceTextEdit;
            this.ItemForRegNumDevice.Location = new System.Drawing.Point(0, 72);
            this.ItemForRegNumDevice.Name = "ItemForRegNumDevice";
            this.ItemForRegNumDevice.Size = new System.Drawing.Size(589, 24);
            this.ItemForRegNumDevice.Text = "Рег. номер ККТ";
            this.ItemForRegNumDevice.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForFnsWebSite
            // 
            this.ItemForFnsWebSite.Control = this.FnsWebSiteTextEdit;
            this.ItemForFnsWebSite.Location = new System.Drawing.Point(0, 96);
            this.ItemForFnsWebSite.Name = "ItemForFnsWebSite";
            this.ItemForFnsWebSite.Size = new System.Drawing.Size(589, 24);
            this.ItemForFnsWebSite.Text = "Адрес сайта ФНС";
            this.ItemForFnsWebSite.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForNameOrg
            // 
            this.ItemForNameOrg.Control = this.NameOrgTextEdit;
            this.ItemForNameOrg.Location = new System.Drawing.Point(0, 120);
            this.ItemForNameOrg.Name = "ItemForNameOrg";
            this.ItemForNameOrg.Size = new System.Drawing.Size(589, 24);
            this.ItemForNameOrg.Text = "Название организации (1048)";
            this.ItemForNameOrg.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForInnOrg
            // 
            this.ItemForInnOrg.Control = this.InnOrgTextEdit;
            this.ItemForInnOrg.Location = new System.Drawing.Point(0, 144);
            this.ItemForInnOrg.Name = "ItemForInnOrg";
            this.ItemForInnOrg.Size = new System.Drawing.Size(589, 24);
            this.ItemForInnOrg.Text = "ИНН организации (1018)";
            this.ItemForInnOrg.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForAddressRaschet
            // 
            this.ItemForAddressRaschet.Control = this.AddressRaschetTextEdit;
            this.ItemForAddressRaschet.Location = new System.Drawing.Point(0, 168);
            this.ItemForAddressRaschet.Name = "ItemForAddressRaschet";
            this.ItemForAddressRaschet.Size = new System.Drawing.Size(589, 24);
            this.ItemForAddressRaschet.Text = "Адрес расчетов";
            this.ItemForAddressRaschet.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForAddressMestaRaschetov
            // 
            this.ItemForAddressMestaRaschetov.Control = this.AddressMestaRaschetovTextEdit;
            this.ItemForAddressMestaRaschetov.Location = new System.Drawing.Point(0, 192);
            this.ItemForAddressMestaRaschetov.Name = "ItemForAddressMestaRaschetov";
            this.ItemForAddressMestaRaschetov.Size = new System.Drawing.Size(589, 24);
            this.ItemForAddressMestaRaschetov.Text = "Место расчетов";
            this.ItemForAddressMestaRaschetov.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForEmailSenderOrg
            // 
            this.ItemForEmailSenderOrg.Control = this.EmailSenderOrgTextEdit;
            this.ItemForEmailSenderOrg.Location = new System.Drawing.Point(0, 216);
            this.ItemForEmailSenderOrg.Name = "ItemForEmailSenderOrg";
            this.ItemForEmailSenderOrg.Size = new System.Drawing.Size(589, 24);
            this.ItemForEmailSenderOrg.Text = "E-mail отправителя (1117)";
            this.ItemForEmailSenderOrg.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForTaxSystem
            // 
            this.ItemForTaxSystem.Control = this.TaxSystemImageComboBoxEdit;
            this.ItemForTaxSystem.Location = new System.Drawing.Point(0, 240);
            this.ItemForTaxSystem.Name = "ItemForTaxSystem";
            this.ItemForTaxSystem.Size = new System.Drawing.Size(589, 24);
            this.ItemForTaxSystem.Text = "Системы налогообложения (1062)";
            this.ItemForTaxSystem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForOfdName
            // 
            this.ItemForOfdName.Control = this.OfdNameTextEdit;
            this.ItemForOfdName.Location = new System.Drawing.Point(0, 264);
            this.ItemForOfdName.Name = "ItemForOfdName";
            this.ItemForOfdName.Size = new System.Drawing.Size(589, 24);
            this.ItemForOfdName.Text = "Название ОФД (1046)";
            this.ItemForOfdName.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForInnOfd
            // 
            this.ItemForInnOfd.Control = this.InnOfdTextEdit;
            this.ItemForInnOfd.Location = new System.Drawing.Point(0, 288);
            this.ItemForInnOfd.Name = "ItemForInnOfd";
            this.ItemForInnOfd.Size = new System.Drawing.Size(589, 24);
            this.ItemForInnOfd.Text = "ИНН ОФД (1017)";
            this.ItemForInnOfd.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ItemForIsRaschetInInternet
            // 
            this.ItemForIsRaschetInInternet.Control = this.IsRaschetInInternetCheckEdit;
            this.ItemForIsRaschetInInternet.Location = new System.Drawing.Point(0, 312);
            this.ItemForIsRaschetInInternet.Name = "ItemForIsRaschetInInternet";
            this.ItemForIsRaschetInInternet.Size = new System.Drawing.Size(589, 23);
            this.ItemForIsRaschetInInternet.Text = "Признак ККТ для расчетов в сети Интернет (1108)";
            this.ItemForIsRaschetInInternet.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForIsRaschetInInternet.TextVisible = false;
            // 
            // ItemForIsRaschetUslug
            // 
            this.ItemForIsRaschetUslug.Control = this.IsRaschetUslugCheckEdit;
            this.ItemForIsRaschetUslug.Location = new System.Drawing.Point(0, 335);
            this.ItemForIsRaschetUslug.Name = "ItemForIsRaschetUslug";
            this.ItemForIsRaschetUslug.Size = new System.Drawing.Size(589, 23);
            this.ItemForIsRaschetUslug.Text = "Признак расчетов за услуги (1109)";
            this.ItemForIsRaschetUslug.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForIsRaschetUslug.TextVisible = false;
            // 
            // ItemForIsLottery
            // 
            this.ItemForIsLottery.Control = this.IsLotteryCheckEdit;
            this.ItemForIsLottery.Location = new System.Drawing.Point(0, 358);
            this.ItemForIsLottery.Name = "ItemForIsLottery";
            this.ItemForIsLottery.Size = new System.Drawing.Size(589, 23);
            this.ItemForIsLottery.Text = "Признак проведения лотерей (1126)";
            this.ItemForIsLottery.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForIsLottery.TextVisible = false;
            // 
            // ItemForIsAzartGames
            // 
            this.ItemForIsAzartGames.Control = this.IsAzartGamesCheckEdit;
            this.ItemForIsAzartGames.Location = new System.Drawing.Point(0, 381);
            this.ItemForIsAzartGames.Name = "ItemForIsAzartGames";
            this.ItemForIsAzartGames.Size = new System.Drawing.Size(589, 23);
            this.ItemForIsAzartGames.Text = "Признак проведения азартных игр (1193)";
            this.ItemForIsAzartGames.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForIsAzartGames.TextVisible = false;
            // 
            // ItemForIsPodakcizTovar
            // 
            this.ItemForIsPodakcizTovar.Control = this.IsPodakcizTovarCheckEdit;
            this.ItemForIsPodakcizTovar.Location = new System.Drawing.Point(0, 404);
            this.ItemForIsPodakcizTovar.Name = "ItemForIsPodakcizTovar";
            this.ItemForIsPodakcizTovar.Size = new System.Drawing.Size(589, 107);
            this.ItemForIsPodakcizTovar.Text = "Признак подакцизного товара (1207)";
            this.ItemForIsPodakcizTovar.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForIsPodakcizTovar.TextVisible = false;
            // 
            // bsParams
            // 
            this.bsParams.DataSource = typeof(Open.Kkm.Base.TextKkm.TextKkmSettings);
            // 
            // TextKkmPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "TextKkmPropertiesControl";
            this.Size = new System.Drawing.Size(633, 574);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZavodNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FnNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FfdVersionImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RegNumDeviceTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FnsWebSiteTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameOrgTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InnOrgTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressRaschetTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddressMestaRaschetovTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmailSenderOrgTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxSystemImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OfdNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InnOfdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsRaschetInInternetCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsRaschetUslugCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsLotteryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsAzartGamesCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IsPodakcizTovarCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTcpIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForZavodNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFnNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFfdVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRegNumDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForFnsWebSite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNameOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForInnOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddressRaschet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAddressMestaRaschetov)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEmailSenderOrg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxSystem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForOfdName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForInnOfd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsRaschetInInternet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsRaschetUslug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsLottery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsAzartGames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForIsPodakcizTovar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParams)).EndInit();
            this.ResumeLayout(false);

        }
        public void SetDataSource(Open.Kkm.Base.TextKkm.TextKkmSettings iKkmParams)
        {
            this.bsParams.DataSource = iKkmParams;
        }
        public void ResetDataSource()
        {
            this.bsParams.DataSource = typeof(Open.Kkm.Base.TextKkm.TextKkmSettings);
        }
        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private System.Windows.Forms.BindingSource bsParams;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup groupTcpIp;
        private DevExpress.XtraEditors.TextEdit ZavodNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit FnNumberTextEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit FfdVersionImageComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit RegNumDeviceTextEdit;
        private DevExpress.XtraEditors.TextEdit FnsWebSiteTextEdit;
        private DevExpress.XtraEditors.TextEdit NameOrgTextEdit;
        private DevExpress.XtraEditors.TextEdit InnOrgTextEdit;
        private DevExpress.XtraEditors.TextEdit AddressRaschetTextEdit;
        private DevExpress.XtraEditors.TextEdit AddressMestaRaschetovTextEdit;
        private DevExpress.XtraEditors.TextEdit EmailSenderOrgTextEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxSystemImageComboBoxEdit;
        private DevExpress.XtraEditors.TextEdit OfdNameTextEdit;
        private DevExpress.XtraEditors.TextEdit InnOfdTextEdit;
        private DevExpress.XtraEditors.CheckEdit IsRaschetInInternetCheckEdit;
        private DevExpress.XtraEditors.CheckEdit IsRaschetUslugCheckEdit;
        private DevExpress.XtraEditors.CheckEdit IsLotteryCheckEdit;
        private DevExpress.XtraEditors.CheckEdit IsAzartGamesCheckEdit;
        private DevExpress.XtraEditors.CheckEdit IsPodakcizTovarCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForZavodNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForFnNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForFfdVersion;
        private DevExpress.XtraLayout.LayoutControlItem ItemForRegNumDevice;
        private DevExpress.XtraLayout.LayoutControlItem ItemForFnsWebSite;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNameOrg;
        private DevExpress.XtraLayout.LayoutControlItem ItemForInnOrg;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddressRaschet;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAddressMestaRaschetov;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEmailSenderOrg;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxSystem;
        private DevExpress.XtraLayout.LayoutControlItem ItemForOfdName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForInnOfd;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIsRaschetInInternet;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIsRaschetUslug;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIsLottery;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIsAzartGames;
        private DevExpress.XtraLayout.LayoutControlItem ItemForIsPodakcizTovar;
    }
}
