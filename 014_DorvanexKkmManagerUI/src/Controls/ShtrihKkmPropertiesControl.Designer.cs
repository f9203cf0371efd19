namespace Dorvanex.Kkm.Manager.UI.Controls {
  partial class ShtrihKkmPropertiesControl {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.ComPortNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.TcpIpAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.TcpPortNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.AdminPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.OperatorPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.TimeoutTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ComputerNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ConnectionTypeImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ComSpeedImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.groupCom = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForComPortNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForComSpeed = new DevExpress.XtraLayout.LayoutControlItem();
            this.groupTcpIp = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForTcpIpAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTcpPortNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForComputerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForAdminPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForOperatorPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTimeout = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForConnectionType = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.bsParams = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComPortNumberSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcpIpAddressTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcpPortNumberSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdminPasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorPasswordTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComputerNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionTypeImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComSpeedImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComPortNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTcpIp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTcpIpAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTcpPortNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComputerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAdminPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForOperatorPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForConnectionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParams)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.AllowGeneratingCollectionProperties = DevExpress.Utils.DefaultBoolean.False;
            this.dataLayoutControl1.BackColor = System.Drawing.Color.White;
            this.dataLayoutControl1.Controls.Add(this.ComPortNumberSpinEdit);
            this.dataLayoutControl1.Controls.Add(this.TcpIpAddressTextEdit);
            this.dataLayoutControl1.Controls.Add(this.TcpPortNumberSpinEdit);
            this.dataLayoutControl1.Controls.Add(this.AdminPasswordTextEdit);
            this.dataLayoutControl1.Controls.Add(this.OperatorPasswordTextEdit);
            this.dataLayoutControl1.Controls.Add(this.TimeoutTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ComputerNameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ConnectionTypeImageComboBoxEdit);
            this.dataLayoutControl1.Controls.Add(this.ComSpeedImageComboBoxEdit);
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
            // ComPortNumberSpinEdit
            // 
            this.ComPortNumberSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComPortNumber", true));
            this.ComPortNumberSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ComPortNumberSpinEdit.Location = new System.Drawing.Point(265, 182);
            this.ComPortNumberSpinEdit.Name = "ComPortNumberSpinEdit";
            this.ComPortNumberSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ComPortNumberSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ComPortNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComPortNumberSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.ComPortNumberSpinEdit.Properties.Mask.EditMask = "N0";
            this.ComPortNumberSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.ComPortNumberSpinEdit.Size = new System.Drawing.Size(344, 20);
            this.ComPortNumberSpinEdit.StyleController = this.dataLayoutControl1;
            this.ComPortNumberSpinEdit.TabIndex = 5;
            // 
            // TcpIpAddressTextEdit
            // 
            this.TcpIpAddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TcpIpAddress", true));
            this.TcpIpAddressTextEdit.Location = new System.Drawing.Point(265, 297);
            this.TcpIpAddressTextEdit.Name = "TcpIpAddressTextEdit";
            this.TcpIpAddressTextEdit.Size = new System.Drawing.Size(344, 20);
            this.TcpIpAddressTextEdit.StyleController = this.dataLayoutControl1;
            this.TcpIpAddressTextEdit.TabIndex = 10;
            // 
            // TcpPortNumberSpinEdit
            // 
            this.TcpPortNumberSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TcpPortNumber", true));
            this.TcpPortNumberSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TcpPortNumberSpinEdit.Location = new System.Drawing.Point(265, 321);
            this.TcpPortNumberSpinEdit.Name = "TcpPortNumberSpinEdit";
            this.TcpPortNumberSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TcpPortNumberSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TcpPortNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TcpPortNumberSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.TcpPortNumberSpinEdit.Properties.Mask.EditMask = "N0";
            this.TcpPortNumberSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TcpPortNumberSpinEdit.Size = new System.Drawing.Size(344, 20);
            this.TcpPortNumberSpinEdit.StyleController = this.dataLayoutControl1;
            this.TcpPortNumberSpinEdit.TabIndex = 11;
            // 
            // AdminPasswordTextEdit
            // 
            this.AdminPasswordTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "AdminPassword", true));
            this.AdminPasswordTextEdit.Location = new System.Drawing.Point(265, 67);
            this.AdminPasswordTextEdit.Name = "AdminPasswordTextEdit";
            this.AdminPasswordTextEdit.Size = new System.Drawing.Size(344, 20);
            this.AdminPasswordTextEdit.StyleController = this.dataLayoutControl1;
            this.AdminPasswordTextEdit.TabIndex = 13;
            // 
            // OperatorPasswordTextEdit
            // 
            this.OperatorPasswordTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "OperatorPassword", true));
            this.OperatorPasswordTextEdit.Location = new System.Drawing.Point(265, 91);
            this.OperatorPasswordTextEdit.Name = "OperatorPasswordTextEdit";
            this.OperatorPasswordTextEdit.Size = new System.Drawing.Size(344, 20);
            this.OperatorPasswordTextEdit.StyleController = this.dataLayoutControl1;
            this.OperatorPasswordTextEdit.TabIndex = 14;
            // 
            // TimeoutTextEdit
            // 
            this.TimeoutTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "Timeout", true));
            this.TimeoutTextEdit.Location = new System.Drawing.Point(265, 115);
            this.TimeoutTextEdit.Name = "TimeoutTextEdit";
            this.TimeoutTextEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.TimeoutTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TimeoutTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TimeoutTextEdit.Properties.Mask.EditMask = "N0";
            this.TimeoutTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.TimeoutTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TimeoutTextEdit.Size = new System.Drawing.Size(344, 20);
            this.TimeoutTextEdit.StyleController = this.dataLayoutControl1;
            this.TimeoutTextEdit.TabIndex = 16;
            // 
            // ComputerNameTextEdit
            // 
            this.ComputerNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComputerName", true));
            this.ComputerNameTextEdit.Location = new System.Drawing.Point(265, 273);
            this.ComputerNameTextEdit.Name = "ComputerNameTextEdit";
            this.ComputerNameTextEdit.Size = new System.Drawing.Size(344, 20);
            this.ComputerNameTextEdit.StyleController = this.dataLayoutControl1;
            this.ComputerNameTextEdit.TabIndex = 17;
            // 
            // ConnectionTypeImageComboBoxEdit
            // 
            this.ConnectionTypeImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ConnectionType", true));
            this.ConnectionTypeImageComboBoxEdit.Location = new System.Drawing.Point(265, 43);
            this.ConnectionTypeImageComboBoxEdit.Name = "ConnectionTypeImageComboBoxEdit";
            this.ConnectionTypeImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ConnectionTypeImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ConnectionTypeImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ConnectionTypeImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ConnectionTypeImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Локально/COM/VCOM/USB", Open.Kkm.Shtrih.Enums.Shtrih_ConnectionType.LocalComVcom, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Сервер ККМ (TCP) ", Open.Kkm.Shtrih.Enums.Shtrih_ConnectionType.TcpIpServerFr, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Сервер ККМ (DCOM) ", Open.Kkm.Shtrih.Enums.Shtrih_ConnectionType.Dcom_ServerFr, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ESCAPE", Open.Kkm.Shtrih.Enums.Shtrih_ConnectionType.ESCAPE, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Эмулятор ФР", Open.Kkm.Shtrih.Enums.Shtrih_ConnectionType.EmulatorFr, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Подключение через ТСР-сокет ", Open.Kkm.Shtrih.Enums.Shtrih_ConnectionType.TcpIpSocket, 5)});
            this.ConnectionTypeImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.ConnectionTypeImageComboBoxEdit.Size = new System.Drawing.Size(344, 20);
            this.ConnectionTypeImageComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.ConnectionTypeImageComboBoxEdit.TabIndex = 18;
            this.ConnectionTypeImageComboBoxEdit.EditValueChanged += new System.EventHandler(this.ConnectionTypeImageComboBoxEdit_EditValueChanged);
            // 
            // ComSpeedImageComboBoxEdit
            // 
            this.ComSpeedImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComSpeed", true));
            this.ComSpeedImageComboBoxEdit.Location = new System.Drawing.Point(265, 206);
            this.ComSpeedImageComboBoxEdit.Name = "ComSpeedImageComboBoxEdit";
            this.ComSpeedImageComboBoxEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.ComSpeedImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ComSpeedImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ComSpeedImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ComSpeedImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("2400", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed2400, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("4800", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed4800, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("9600", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed9600, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("19200", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed19200, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("38400", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed38400, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("57600", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed57600, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("115200", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed115200, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("230400", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed230400, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("460800", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed460800, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("921600", Open.Kkm.Shtrih.Enums.Shtrih_ComSpeed.Speed921600, 9)});
            this.ComSpeedImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.ComSpeedImageComboBoxEdit.Size = new System.Drawing.Size(344, 20);
            this.ComSpeedImageComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.ComSpeedImageComboBoxEdit.TabIndex = 19;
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
            this.groupCom,
            this.groupTcpIp,
            this.layoutControlGroup6,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "autoGeneratedGroup0";
            this.layoutControlGroup2.Size = new System.Drawing.Size(613, 554);
            // 
            // groupCom
            // 
            this.groupCom.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.groupCom.BackgroundImageOptions.Visible = true;
            this.groupCom.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupCom.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForComPortNumber,
            this.ItemForComSpeed});
            this.groupCom.Location = new System.Drawing.Point(0, 139);
            this.groupCom.Name = "groupCom";
            this.groupCom.Size = new System.Drawing.Size(613, 91);
            this.groupCom.Text = "Параметры соединения через COM/VCOM";
            // 
            // ItemForComPortNumber
            // 
            this.ItemForComPortNumber.Control = this.ComPortNumberSpinEdit;
            this.ItemForComPortNumber.Location = new System.Drawing.Point(0, 0);
            this.ItemForComPortNumber.Name = "ItemForComPortNumber";
            this.ItemForComPortNumber.Size = new System.Drawing.Size(589, 24);
            this.ItemForComPortNumber.Text = "COM-порт";
            this.ItemForComPortNumber.TextSize = new System.Drawing.Size(238, 13);
            // 
            // ItemForComSpeed
            // 
            this.ItemForComSpeed.Control = this.ComSpeedImageComboBoxEdit;
            this.ItemForComSpeed.Location = new System.Drawing.Point(0, 24);
            this.ItemForComSpeed.Name = "ItemForComSpeed";
            this.ItemForComSpeed.Size = new System.Drawing.Size(589, 24);
            this.ItemForComSpeed.Text = "Скорость";
            this.ItemForComSpeed.TextSize = new System.Drawing.Size(238, 13);
            // 
            // groupTcpIp
            // 
            this.groupTcpIp.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.groupTcpIp.BackgroundImageOptions.Visible = true;
            this.groupTcpIp.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.groupTcpIp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForTcpIpAddress,
            this.ItemForTcpPortNumber,
            this.ItemForComputerName});
            this.groupTcpIp.Location = new System.Drawing.Point(0, 230);
            this.groupTcpIp.Name = "groupTcpIp";
            this.groupTcpIp.Size = new System.Drawing.Size(613, 115);
            this.groupTcpIp.Text = "Параметры соединения через TCP/IP";
            // 
            // ItemForTcpIpAddress
            // 
            this.ItemForTcpIpAddress.Control = this.TcpIpAddressTextEdit;
            this.ItemForTcpIpAddress.Location = new System.Drawing.Point(0, 24);
            this.ItemForTcpIpAddress.Name = "ItemForTcpIpAddress";
            this.ItemForTcpIpAddress.Size = new System.Drawing.Size(589, 24);
            this.ItemForTcpIpAddress.Text = "IP-адрес ККТ";
            this.ItemForTcpIpAddress.TextSize = new System.Drawing.Size(238, 13);
            // 
            // ItemForTcpPortNumber
            // 
            this.ItemForTcpPortNumber.Control = this.TcpPortNumberSpinEdit;
            this.ItemForTcpPortNumber.Location = new System.Drawing.Point(0, 48);
            this.ItemForTcpPortNumber.Name = "ItemForTcpPortNumber";
            this.ItemForTcpPortNumber.Size = new System.Drawing.Size(589, 24);
            this.ItemForTcpPortNumber.Text = "IP-порт ККТ";
            this.ItemForTcpPortNumber.TextSize = new System.Drawing.Size(238, 13);
            // 
            // ItemForComputerName
            // 
            this.ItemForComputerName.Control = this.ComputerNameTextEdit;
            this.ItemForComputerName.Location = new System.Drawing.Point(0, 0);
            this.ItemForComputerName.Name = "ItemForComputerName";
            this.ItemForComputerName.Size = new System.Drawing.Size(589, 24);
            this.ItemForComputerName.Text = "Имя компьютера (для TCP)";
            this.ItemForComputerName.TextSize = new System.Drawing.Size(238, 13);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.layoutControlGroup6.BackgroundImageOptions.Visible = true;
            this.layoutControlGroup6.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForAdminPassword,
            this.ItemForOperatorPassword,
            this.ItemForTimeout,
            this.ItemForConnectionType});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(613, 139);
            this.layoutControlGroup6.Text = "Основные параметры";
            // 
            // ItemForAdminPassword
            // 
            this.ItemForAdminPassword.Control = this.AdminPasswordTextEdit;
            this.ItemForAdminPassword.Location = new System.Drawing.Point(0, 24);
            this.ItemForAdminPassword.Name = "ItemForAdminPassword";
            this.ItemForAdminPassword.Size = new System.Drawing.Size(589, 24);
            this.ItemForAdminPassword.Text = "Пароль доступа ККТ / пароль администратора";
            this.ItemForAdminPassword.TextSize = new System.Drawing.Size(238, 13);
            // 
            // ItemForOperatorPassword
            // 
            this.ItemForOperatorPassword.Control = this.OperatorPasswordTextEdit;
            this.ItemForOperatorPassword.Location = new System.Drawing.Point(0, 48);
            this.ItemForOperatorPassword.Name = "ItemForOperatorPassword";
            this.ItemForOperatorPassword.Size = new System.Drawing.Size(589, 24);
            this.ItemForOperatorPassword.Text = "Пароль пользователя по умолчанию";
            this.ItemForOperatorPassword.TextSize = new System.Drawing.Size(238, 13);
            // 
            // ItemForTimeout
            // 
            this.ItemForTimeout.Control = this.TimeoutTextEdit;
            this.ItemForTimeout.Location = new System.Drawing.Point(0, 72);
            this.ItemForTimeout.Name = "ItemForTimeout";
            this.ItemForTimeout.Size = new System.Drawing.Size(589, 24);
            this.ItemForTimeout.Text = "Таймаут";
            this.ItemForTimeout.TextSize = new System.Drawing.Size(238, 13);
            // 
            // ItemForConnectionType
            // 
            this.ItemForConnectionType.Control = this.ConnectionTypeImageComboBoxEdit;
            this.ItemForConnectionType.Location = new System.Drawing.Point(0, 0);
            this.ItemForConnectionType.Name = "ItemForConnectionType";
            this.ItemForConnectionType.Size = new System.Drawing.Size(589, 24);
            this.ItemForConnectionType.Text = "Канал связи";
            this.ItemForConnectionType.TextSize = new System.Drawing.Size(238, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 345);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(613, 209);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // bsParams
            // 
            this.bsParams.DataSource = typeof(Open.Kkm.Shtrih.ShtrihSettings);
            // 
            // ShtrihKkmPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "ShtrihKkmPropertiesControl";
            this.Size = new System.Drawing.Size(633, 574);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ComPortNumberSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcpIpAddressTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TcpPortNumberSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AdminPasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OperatorPasswordTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TimeoutTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComputerNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConnectionTypeImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComSpeedImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupCom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComPortNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupTcpIp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTcpIpAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTcpPortNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComputerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAdminPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForOperatorPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForConnectionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParams)).EndInit();
            this.ResumeLayout(false);

    }

    #endregion

    private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private System.Windows.Forms.BindingSource bsParams;
    private DevExpress.XtraEditors.SpinEdit ComPortNumberSpinEdit;
    private DevExpress.XtraEditors.TextEdit TcpIpAddressTextEdit;
    private DevExpress.XtraEditors.SpinEdit TcpPortNumberSpinEdit;
    private DevExpress.XtraEditors.TextEdit AdminPasswordTextEdit;
    private DevExpress.XtraEditors.TextEdit OperatorPasswordTextEdit;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
    private DevExpress.XtraLayout.LayoutControlItem ItemForComPortNumber;
    private DevExpress.XtraLayout.LayoutControlItem ItemForTcpIpAddress;
    private DevExpress.XtraLayout.LayoutControlItem ItemForTcpPortNumber;
    private DevExpress.XtraLayout.LayoutControlItem ItemForAdminPassword;
    private DevExpress.XtraLayout.LayoutControlItem ItemForOperatorPassword;
    private DevExpress.XtraLayout.LayoutControlGroup groupCom;
    private DevExpress.XtraLayout.LayoutControlGroup groupTcpIp;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraEditors.TextEdit TimeoutTextEdit;
    private DevExpress.XtraEditors.TextEdit ComputerNameTextEdit;
    private DevExpress.XtraLayout.LayoutControlItem ItemForComputerName;
    private DevExpress.XtraLayout.LayoutControlItem ItemForTimeout;
    private DevExpress.XtraEditors.ImageComboBoxEdit ConnectionTypeImageComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem ItemForConnectionType;
    private DevExpress.XtraEditors.ImageComboBoxEdit ComSpeedImageComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem ItemForComSpeed;
      
  }
}
