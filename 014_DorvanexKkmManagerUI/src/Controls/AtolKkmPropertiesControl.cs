/*
 * Edits an AtolSettings object in a DevExpress data layout. Every editor binds its EditValue to a
 * named property through the single BindingSource bsParams. Callers swap the edited object with
 * SetDataSource and detach it with ResetDataSource. Changing the connection type runs a handler
 * that shows the COM, TCP/IP or Bluetooth group matching the choice and hides the other two; the
 * main and remote-server groups are never toggled there.
 */
using DevExpress.Legacy.Extensions.Win.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraLayout;
using Open.Kkm.Atol;
using Open.Kkm.Atol.Enums;
using Dorvanex.Kkm.Manager.Api.Helpers;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorvanex.Kkm.Manager.UI.Controls
{
	public class AtolKkmPropertiesControl : DevExpress.XtraEditors.XtraUserControl
	{
		private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.ImageComboBoxEdit ConnectionTypeImageComboBoxEdit;
		/// <summary>
		/// Shared source for every editor binding, so each bound property name must match an
		/// AtolSettings member; its DataSource is either an AtolSettings instance or the
		/// AtolSettings type itself.
		/// </summary>
		private BindingSource bsParams;
		private DevExpress.XtraEditors.SpinEdit ComPortNumberSpinEdit;
		private DevExpress.XtraEditors.ImageComboBoxEdit ComSpeedImageComboBoxEdit;
		private DevExpress.XtraEditors.TextEdit TcpIpAddressTextEdit;
		private DevExpress.XtraEditors.SpinEdit TcpPortNumberSpinEdit;
		private DevExpress.XtraEditors.TextEdit BluetoothMacAddressTextEdit;
		private DevExpress.XtraEditors.TextEdit AdminPasswordTextEdit;
		private DevExpress.XtraEditors.TextEdit OperatorPasswordTextEdit;
		private DevExpress.XtraEditors.ImageComboBoxEdit OfdChannelImageComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
		private DevExpress.XtraLayout.LayoutControlItem ItemForConnectionType;
		private DevExpress.XtraLayout.LayoutControlItem ItemForComPortNumber;
		private DevExpress.XtraLayout.LayoutControlItem ItemForComSpeed;
		private DevExpress.XtraLayout.LayoutControlItem ItemForTcpIpAddress;
		private DevExpress.XtraLayout.LayoutControlItem ItemForTcpPortNumber;
		private DevExpress.XtraLayout.LayoutControlItem ItemForBluetoothMacAddress;
		private DevExpress.XtraLayout.LayoutControlItem ItemForOfdChannel;
		/// <summary>
		/// Toggled only by the connection-type handler; after it runs, at most one of these three
		/// groups is visible.
		/// </summary>
		private DevExpress.XtraLayout.LayoutControlGroup groupCom;
		private DevExpress.XtraLayout.LayoutControlGroup groupTcpIp;
		private DevExpress.XtraLayout.LayoutControlGroup groupBluetooth;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.ImageComboBoxEdit ComBitInByteImageComboBoxEdit;
		private DevExpress.XtraEditors.ImageComboBoxEdit ComParityImageComboBoxEdit;
		private DevExpress.XtraEditors.ImageComboBoxEdit ComStopBitImageComboBoxEdit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForComBitInByte;
		private DevExpress.XtraLayout.LayoutControlItem ItemForComParity;
		private DevExpress.XtraLayout.LayoutControlItem ItemForComStopBit;
		private DevExpress.XtraLayout.LayoutControlItem ItemForAdminPassword;
		private DevExpress.XtraLayout.LayoutControlItem ItemForOperatorPassword;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
		private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
		private DevExpress.XtraEditors.TextEdit RemoteServerIpAddressTextEdit;
		private DevExpress.XtraEditors.TextEdit RemoteServerTimeoutTextEdit;
		private DevExpress.XtraLayout.LayoutControlGroup groupRemoteServer;
		private DevExpress.XtraLayout.LayoutControlItem ItemForRemoteServerIpAddress;
		private DevExpress.XtraLayout.LayoutControlItem ItemForRemoteServerTimeout;
		/// <summary>
		/// Owns bsParams, which is created with this container, so disposing the container also
		/// disposes the binding source.
		/// </summary>
		private IContainer components = null;

		public AtolKkmPropertiesControl()
		{
            InitializeComponent();
			// Runs after InitializeComponent so the data layout and its bindings already exist
			// when the helper receives OnPropertyChanged.
			DxHelper.SetDataSourceUpdateMode(dataLayoutControl1, DataSourceUpdateMode.OnPropertyChanged);
		}
		public void SetDataSource(AtolSettings iKkmParams)
		{
			// The bindings then read from and write into this instance, so edits in the editors
			// land in the object the caller passed.
			bsParams.DataSource = iKkmParams;
		}

		public void ResetDataSource()
		{
			// A Type as DataSource gives the bindings the property schema with no object, so the
			// editors go empty while staying bound; InitializeComponent leaves the control in this
			// same state.
			bsParams.DataSource = typeof(AtolSettings);
		}

		private void ConnectionTypeImageComboBoxEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The as-cast yields null both for an empty editor and for a value of any other type,
			// so both reach the null case. Example: picking the TCP/IP item gives
			// Atol_ConnectionType.TcpIp and leaves only groupTcpIp visible.
			switch (ConnectionTypeImageComboBoxEdit.EditValue as Atol_ConnectionType?)
			{
				case Atol_ConnectionType.ComVcom:
					LayoutHelper.SetVisible(groupCom, true);
					LayoutHelper.SetVisible(groupTcpIp, false);
					LayoutHelper.SetVisible(groupBluetooth, false);
					break;
				// USB has no parameter group here, so it hides all three groups exactly like null.
				case Atol_ConnectionType.Usb:
					LayoutHelper.SetVisible(groupCom, false);
					LayoutHelper.SetVisible(groupTcpIp, false);
					LayoutHelper.SetVisible(groupBluetooth, false);
					break;
				case Atol_ConnectionType.TcpIp:
					LayoutHelper.SetVisible(groupCom, false);
					LayoutHelper.SetVisible(groupTcpIp, true);
					LayoutHelper.SetVisible(groupBluetooth, false);
					break;
				case Atol_ConnectionType.Bluetooth:
					LayoutHelper.SetVisible(groupCom, false);
					LayoutHelper.SetVisible(groupTcpIp, false);
					LayoutHelper.SetVisible(groupBluetooth, true);
					break;
				case null:
					LayoutHelper.SetVisible(groupCom, false);
					LayoutHelper.SetVisible(groupTcpIp, false);
					LayoutHelper.SetVisible(groupBluetooth, false);
					break;
				// Reached only by an Atol_ConnectionType value that none of the cases name, such
				// as an undefined number stored in the settings.
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components is null if InitializeComponent never ran.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// Runs on both paths so the base control always releases its own resources.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
			this.ConnectionTypeImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.bsParams = new System.Windows.Forms.BindingSource(this.components);
			this.ComPortNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.ComSpeedImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.TcpIpAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.TcpPortNumberSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this.BluetoothMacAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.AdminPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.OperatorPasswordTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.OfdChannelImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ComBitInByteImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ComParityImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ComStopBitImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.groupCom = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForComPortNumber = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForComSpeed = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForComBitInByte = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForComParity = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForComStopBit = new DevExpress.XtraLayout.LayoutControlItem();
			this.groupTcpIp = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForTcpIpAddress = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForTcpPortNumber = new DevExpress.XtraLayout.LayoutControlItem();
			this.groupBluetooth = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForBluetoothMacAddress = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.ItemForConnectionType = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForOfdChannel = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForAdminPassword = new DevExpress.XtraLayout.LayoutControlItem();
			this.ItemForOperatorPassword = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this.RemoteServerIpAddressTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.ItemForRemoteServerIpAddress = new DevExpress.XtraLayout.LayoutControlItem();
			this.RemoteServerTimeoutTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.ItemForRemoteServerTimeout = new DevExpress.XtraLayout.LayoutControlItem();
			this.groupRemoteServer = new DevExpress.XtraLayout.LayoutControlGroup();
			((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
			this.dataLayoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ConnectionTypeImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsParams)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComPortNumberSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComSpeedImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TcpIpAddressTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TcpPortNumberSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BluetoothMacAddressTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.AdminPasswordTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OperatorPasswordTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OfdChannelImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComBitInByteImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComParityImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ComStopBitImageComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupCom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComPortNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComBitInByte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComParity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComStopBit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTcpIp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForTcpIpAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForTcpPortNumber)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBluetooth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForBluetoothMacAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForConnectionType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForOfdChannel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForAdminPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForOperatorPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RemoteServerIpAddressTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForRemoteServerIpAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RemoteServerTimeoutTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForRemoteServerTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupRemoteServer)).BeginInit();
			this.SuspendLayout();
			// 
			// dataLayoutControl1
			// 
			this.dataLayoutControl1.AllowGeneratingCollectionProperties = DefaultBoolean.False;
			this.dataLayoutControl1.BackColor = System.Drawing.Color.White;
			this.dataLayoutControl1.Controls.Add(this.ConnectionTypeImageComboBoxEdit);
			this.dataLayoutControl1.Controls.Add(this.ComPortNumberSpinEdit);
			this.dataLayoutControl1.Controls.Add(this.ComSpeedImageComboBoxEdit);
			this.dataLayoutControl1.Controls.Add(this.TcpIpAddressTextEdit);
			this.dataLayoutControl1.Controls.Add(this.TcpPortNumberSpinEdit);
			this.dataLayoutControl1.Controls.Add(this.BluetoothMacAddressTextEdit);
			this.dataLayoutControl1.Controls.Add(this.AdminPasswordTextEdit);
			this.dataLayoutControl1.Controls.Add(this.OperatorPasswordTextEdit);
			this.dataLayoutControl1.Controls.Add(this.OfdChannelImageComboBoxEdit);
			this.dataLayoutControl1.Controls.Add(this.ComBitInByteImageComboBoxEdit);
			this.dataLayoutControl1.Controls.Add(this.ComParityImageComboBoxEdit);
			this.dataLayoutControl1.Controls.Add(this.ComStopBitImageComboBoxEdit);
			this.dataLayoutControl1.Controls.Add(this.RemoteServerIpAddressTextEdit);
			this.dataLayoutControl1.Controls.Add(this.RemoteServerTimeoutTextEdit);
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
			// ConnectionTypeImageComboBoxEdit
			// 
			this.ConnectionTypeImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ConnectionType", true));
			this.ConnectionTypeImageComboBoxEdit.Location = new System.Drawing.Point(251, 43);
			this.ConnectionTypeImageComboBoxEdit.Name = "ConnectionTypeImageComboBoxEdit";
			this.ConnectionTypeImageComboBoxEdit.Properties.AllowNullInput = DefaultBoolean.True;
			this.ConnectionTypeImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.ConnectionTypeImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ConnectionTypeImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ConnectionTypeImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("COM/VCOM", Open.Kkm.Atol.Enums.Atol_ConnectionType.ComVcom, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("USB", Open.Kkm.Atol.Enums.Atol_ConnectionType.Usb, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("TCP/IP", Open.Kkm.Atol.Enums.Atol_ConnectionType.TcpIp, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bluetooth", Open.Kkm.Atol.Enums.Atol_ConnectionType.Bluetooth, 3)});
			this.ConnectionTypeImageComboBoxEdit.Properties.UseCtrlScroll = true;
			this.ConnectionTypeImageComboBoxEdit.Size = new System.Drawing.Size(341, 20);
			this.ConnectionTypeImageComboBoxEdit.StyleController = this.dataLayoutControl1;
			this.ConnectionTypeImageComboBoxEdit.TabIndex = 4;
			this.ConnectionTypeImageComboBoxEdit.EditValueChanged += new System.EventHandler(this.ConnectionTypeImageComboBoxEdit_EditValueChanged);
			// 
			// bsParams
			// 
			this.bsParams.DataSource = typeof(Open.Kkm.Atol.AtolSettings);
			// 
			// ComPortNumberSpinEdit
			// 
			this.ComPortNumberSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComPortNumber", true));
			this.ComPortNumberSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.ComPortNumberSpinEdit.Location = new System.Drawing.Point(251, 226);
			this.ComPortNumberSpinEdit.Name = "ComPortNumberSpinEdit";
			this.ComPortNumberSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.ComPortNumberSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ComPortNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComPortNumberSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.ComPortNumberSpinEdit.Properties.Mask.EditMask = "N0";
			this.ComPortNumberSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.ComPortNumberSpinEdit.Size = new System.Drawing.Size(341, 20);
			this.ComPortNumberSpinEdit.StyleController = this.dataLayoutControl1;
			this.ComPortNumberSpinEdit.TabIndex = 5;
			// 
			// ComSpeedImageComboBoxEdit
			// 
			this.ComSpeedImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComSpeed", true));
			this.ComSpeedImageComboBoxEdit.Location = new System.Drawing.Point(251, 250);
			this.ComSpeedImageComboBoxEdit.Name = "ComSpeedImageComboBoxEdit";
			this.ComSpeedImageComboBoxEdit.Properties.AllowNullInput = DefaultBoolean.True;
			this.ComSpeedImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.ComSpeedImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ComSpeedImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComSpeedImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1200 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed1200, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("2400 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed2400, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("4800 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed4800, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("9600 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed9600, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("19200 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed19200, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("38400 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed38400, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("57600 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed57600, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("115200 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed115200, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("230400 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed230400, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("460800 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed460800, 9),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("921600 бод", Open.Kkm.Atol.Enums.Atol_ComSpeed.Speed921600, 10)});
			this.ComSpeedImageComboBoxEdit.Properties.UseCtrlScroll = true;
			this.ComSpeedImageComboBoxEdit.Size = new System.Drawing.Size(341, 20);
			this.ComSpeedImageComboBoxEdit.StyleController = this.dataLayoutControl1;
			this.ComSpeedImageComboBoxEdit.TabIndex = 6;
			// 
			// TcpIpAddressTextEdit
			// 
			this.TcpIpAddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TcpIpAddress", true));
			this.TcpIpAddressTextEdit.Location = new System.Drawing.Point(251, 389);
			this.TcpIpAddressTextEdit.Name = "TcpIpAddressTextEdit";
			this.TcpIpAddressTextEdit.Size = new System.Drawing.Size(341, 20);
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
			this.TcpPortNumberSpinEdit.Location = new System.Drawing.Point(251, 413);
			this.TcpPortNumberSpinEdit.Name = "TcpPortNumberSpinEdit";
			this.TcpPortNumberSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.TcpPortNumberSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.TcpPortNumberSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.TcpPortNumberSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.TcpPortNumberSpinEdit.Properties.Mask.EditMask = "N0";
			this.TcpPortNumberSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.TcpPortNumberSpinEdit.Size = new System.Drawing.Size(341, 20);
			this.TcpPortNumberSpinEdit.StyleController = this.dataLayoutControl1;
			this.TcpPortNumberSpinEdit.TabIndex = 11;
			// 
			// BluetoothMacAddressTextEdit
			// 
			this.BluetoothMacAddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "BluetoothMacAddress", true));
			this.BluetoothMacAddressTextEdit.Location = new System.Drawing.Point(251, 480);
			this.BluetoothMacAddressTextEdit.Name = "BluetoothMacAddressTextEdit";
			this.BluetoothMacAddressTextEdit.Size = new System.Drawing.Size(341, 20);
			this.BluetoothMacAddressTextEdit.StyleController = this.dataLayoutControl1;
			this.BluetoothMacAddressTextEdit.TabIndex = 12;
			// 
			// AdminPasswordTextEdit
			// 
			this.AdminPasswordTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "AdminPassword", true));
			this.AdminPasswordTextEdit.EditValue = "";
			this.AdminPasswordTextEdit.Location = new System.Drawing.Point(251, 77);
			this.AdminPasswordTextEdit.Name = "AdminPasswordTextEdit";
			this.AdminPasswordTextEdit.Properties.NullText = "попао";
			this.AdminPasswordTextEdit.Size = new System.Drawing.Size(341, 20);
			this.AdminPasswordTextEdit.StyleController = this.dataLayoutControl1;
			this.AdminPasswordTextEdit.TabIndex = 13;
			// 
			// OperatorPasswordTextEdit
			// 
			this.OperatorPasswordTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "OperatorPassword", true));
			this.OperatorPasswordTextEdit.Location = new System.Drawing.Point(251, 101);
			this.OperatorPasswordTextEdit.Name = "OperatorPasswordTextEdit";
			this.OperatorPasswordTextEdit.Size = new System.Drawing.Size(341, 20);
			this.OperatorPasswordTextEdit.StyleController = this.dataLayoutControl1;
			this.OperatorPasswordTextEdit.TabIndex = 14;
			// 
			// OfdChannelImageComboBoxEdit
			// 
			this.OfdChannelImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "OfdChannel", true));
			this.OfdChannelImageComboBoxEdit.Location = new System.Drawing.Point(251, 159);
			this.OfdChannelImageComboBoxEdit.Name = "OfdChannelImageComboBoxEdit";
			this.OfdChannelImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.OfdChannelImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.OfdChannelImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.OfdChannelImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Через транспортный протокол ККТ (EoT)", Open.Kkm.Atol.Enums.Atol_OfdChannel.EoT, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Через внешнюю службу Ethernet over USB (EoU)", Open.Kkm.Atol.Enums.Atol_OfdChannel.EoU, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ethernet (для ККТ, подключенных к сети)", Open.Kkm.Atol.Enums.Atol_OfdChannel.Ethernet, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Wi-Fi (для ККТ, подключенных к сети ч/з Wi-Fi)", Open.Kkm.Atol.Enums.Atol_OfdChannel.WiFi, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("GSM-модем (для ККТ с SIM-картой)", Open.Kkm.Atol.Enums.Atol_OfdChannel.Gsm, 4)});
			this.OfdChannelImageComboBoxEdit.Properties.UseCtrlScroll = true;
			this.OfdChannelImageComboBoxEdit.Size = new System.Drawing.Size(341, 20);
			this.OfdChannelImageComboBoxEdit.StyleController = this.dataLayoutControl1;
			this.OfdChannelImageComboBoxEdit.TabIndex = 15;
			// 
			// ComBitInByteImageComboBoxEdit
			// 
			this.ComBitInByteImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComBitInByte", true));
			this.ComBitInByteImageComboBoxEdit.Location = new System.Drawing.Point(251, 274);
			this.ComBitInByteImageComboBoxEdit.Name = "ComBitInByteImageComboBoxEdit";
			this.ComBitInByteImageComboBoxEdit.Properties.AllowNullInput = DefaultBoolean.True;
			this.ComBitInByteImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.ComBitInByteImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ComBitInByteImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComBitInByteImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("7 бит", Open.Kkm.Atol.Enums.Atol_ComBitInByte.Bit7, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("8 бит", Open.Kkm.Atol.Enums.Atol_ComBitInByte.Bit8, 1)});
			this.ComBitInByteImageComboBoxEdit.Properties.UseCtrlScroll = true;
			this.ComBitInByteImageComboBoxEdit.Size = new System.Drawing.Size(341, 20);
			this.ComBitInByteImageComboBoxEdit.StyleController = this.dataLayoutControl1;
			this.ComBitInByteImageComboBoxEdit.TabIndex = 16;
			// 
			// ComParityImageComboBoxEdit
			// 
			this.ComParityImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComParity", true));
			this.ComParityImageComboBoxEdit.Location = new System.Drawing.Point(251, 298);
			this.ComParityImageComboBoxEdit.Name = "ComParityImageComboBoxEdit";
			this.ComParityImageComboBoxEdit.Properties.AllowNullInput = DefaultBoolean.True;
			this.ComParityImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.ComParityImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ComParityImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComParityImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("нет", Open.Kkm.Atol.Enums.Atol_ComParity.No, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("четность", Open.Kkm.Atol.Enums.Atol_ComParity.Even, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("нечетность", Open.Kkm.Atol.Enums.Atol_ComParity.Odd, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("установлена", Open.Kkm.Atol.Enums.Atol_ComParity.Mark, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("сброшена", Open.Kkm.Atol.Enums.Atol_ComParity.Space, 4)});
			this.ComParityImageComboBoxEdit.Properties.UseCtrlScroll = true;
			this.ComParityImageComboBoxEdit.Size = new System.Drawing.Size(341, 20);
			this.ComParityImageComboBoxEdit.StyleController = this.dataLayoutControl1;
			this.ComParityImageComboBoxEdit.TabIndex = 17;
			// 
			// ComStopBitImageComboBoxEdit
			// 
			this.ComStopBitImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ComStopBit", true));
			this.ComStopBitImageComboBoxEdit.Location = new System.Drawing.Point(251, 322);
			this.ComStopBitImageComboBoxEdit.Name = "ComStopBitImageComboBoxEdit";
			this.ComStopBitImageComboBoxEdit.Properties.AllowNullInput = DefaultBoolean.True;
			this.ComStopBitImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.ComStopBitImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.ComStopBitImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ComStopBitImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1 бит", Open.Kkm.Atol.Enums.Atol_ComStopBit.SBit1, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("1.5 бита", Open.Kkm.Atol.Enums.Atol_ComStopBit.SBit15, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("2 бита", Open.Kkm.Atol.Enums.Atol_ComStopBit.SBit2, 2)});
			this.ComStopBitImageComboBoxEdit.Properties.UseCtrlScroll = true;
			this.ComStopBitImageComboBoxEdit.Size = new System.Drawing.Size(341, 20);
			this.ComStopBitImageComboBoxEdit.StyleController = this.dataLayoutControl1;
			this.ComStopBitImageComboBoxEdit.TabIndex = 18;
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
			this.layoutControlGroup1.Name = "Root";
			this.layoutControlGroup1.Size = new System.Drawing.Size(616, 624);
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
            this.groupBluetooth,
            this.layoutControlGroup6,
            this.emptySpaceItem1,
            this.groupRemoteServer});
			this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup2.Name = "autoGeneratedGroup0";
			this.layoutControlGroup2.Size = new System.Drawing.Size(596, 604);
			// 
			// groupCom
			// 
			this.groupCom.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
			this.groupCom.BackgroundImageOptions.Visible = true;
			this.groupCom.GroupStyle = DevExpress.Utils.GroupStyle.Title;
			this.groupCom.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForComPortNumber,
            this.ItemForComSpeed,
            this.ItemForComBitInByte,
            this.ItemForComParity,
            this.ItemForComStopBit});
			this.groupCom.Location = new System.Drawing.Point(0, 183);
			this.groupCom.Name = "groupCom";
			this.groupCom.Size = new System.Drawing.Size(596, 163);
			this.groupCom.Text = "Параметры соединения через COM/VCOM";
			// 
			// ItemForComPortNumber
			// 
			this.ItemForComPortNumber.Control = this.ComPortNumberSpinEdit;
			this.ItemForComPortNumber.Location = new System.Drawing.Point(0, 0);
			this.ItemForComPortNumber.Name = "ItemForComPortNumber";
			this.ItemForComPortNumber.Size = new System.Drawing.Size(572, 24);
			this.ItemForComPortNumber.Text = "COM-порт";
			this.ItemForComPortNumber.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForComSpeed
			// 
			this.ItemForComSpeed.Control = this.ComSpeedImageComboBoxEdit;
			this.ItemForComSpeed.Location = new System.Drawing.Point(0, 24);
			this.ItemForComSpeed.Name = "ItemForComSpeed";
			this.ItemForComSpeed.Size = new System.Drawing.Size(572, 24);
			this.ItemForComSpeed.Text = "Скорость";
			this.ItemForComSpeed.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForComBitInByte
			// 
			this.ItemForComBitInByte.Control = this.ComBitInByteImageComboBoxEdit;
			this.ItemForComBitInByte.Location = new System.Drawing.Point(0, 48);
			this.ItemForComBitInByte.Name = "ItemForComBitInByte";
			this.ItemForComBitInByte.Size = new System.Drawing.Size(572, 24);
			this.ItemForComBitInByte.Text = "Бит в байте";
			this.ItemForComBitInByte.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForComParity
			// 
			this.ItemForComParity.Control = this.ComParityImageComboBoxEdit;
			this.ItemForComParity.Location = new System.Drawing.Point(0, 72);
			this.ItemForComParity.Name = "ItemForComParity";
			this.ItemForComParity.Size = new System.Drawing.Size(572, 24);
			this.ItemForComParity.Text = "Четность";
			this.ItemForComParity.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForComStopBit
			// 
			this.ItemForComStopBit.Control = this.ComStopBitImageComboBoxEdit;
			this.ItemForComStopBit.Location = new System.Drawing.Point(0, 96);
			this.ItemForComStopBit.Name = "ItemForComStopBit";
			this.ItemForComStopBit.Size = new System.Drawing.Size(572, 24);
			this.ItemForComStopBit.Text = "Стоп-битов";
			this.ItemForComStopBit.TextSize = new System.Drawing.Size(224, 13);
			// 
			// groupTcpIp
			// 
			this.groupTcpIp.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
			this.groupTcpIp.BackgroundImageOptions.Visible = true;
			this.groupTcpIp.GroupStyle = DevExpress.Utils.GroupStyle.Title;
			this.groupTcpIp.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForTcpIpAddress,
            this.ItemForTcpPortNumber});
			this.groupTcpIp.Location = new System.Drawing.Point(0, 346);
			this.groupTcpIp.Name = "groupTcpIp";
			this.groupTcpIp.Size = new System.Drawing.Size(596, 91);
			this.groupTcpIp.Text = "Параметры соединения через TCP/IP";
			// 
			// ItemForTcpIpAddress
			// 
			this.ItemForTcpIpAddress.Control = this.TcpIpAddressTextEdit;
			this.ItemForTcpIpAddress.Location = new System.Drawing.Point(0, 0);
			this.ItemForTcpIpAddress.Name = "ItemForTcpIpAddress";
			this.ItemForTcpIpAddress.Size = new System.Drawing.Size(572, 24);
			this.ItemForTcpIpAddress.Text = "IP-адрес ККТ";
			this.ItemForTcpIpAddress.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForTcpPortNumber
			// 
			this.ItemForTcpPortNumber.Control = this.TcpPortNumberSpinEdit;
			this.ItemForTcpPortNumber.Location = new System.Drawing.Point(0, 24);
			this.ItemForTcpPortNumber.Name = "ItemForTcpPortNumber";
			this.ItemForTcpPortNumber.Size = new System.Drawing.Size(572, 24);
			this.ItemForTcpPortNumber.Text = "IP-порт ККТ";
			this.ItemForTcpPortNumber.TextSize = new System.Drawing.Size(224, 13);
			// 
			// groupBluetooth
			// 
			this.groupBluetooth.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
			this.groupBluetooth.BackgroundImageOptions.Visible = true;
			this.groupBluetooth.GroupStyle = DevExpress.Utils.GroupStyle.Title;
			this.groupBluetooth.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForBluetoothMacAddress});
			this.groupBluetooth.Location = new System.Drawing.Point(0, 437);
			this.groupBluetooth.Name = "groupBluetooth";
			this.groupBluetooth.Size = new System.Drawing.Size(596, 67);
			this.groupBluetooth.Text = "Параметры соединения через Bluetooth";
			// 
			// ItemForBluetoothMacAddress
			// 
			this.ItemForBluetoothMacAddress.Control = this.BluetoothMacAddressTextEdit;
			this.ItemForBluetoothMacAddress.Location = new System.Drawing.Point(0, 0);
			this.ItemForBluetoothMacAddress.Name = "ItemForBluetoothMacAddress";
			this.ItemForBluetoothMacAddress.Size = new System.Drawing.Size(572, 24);
			this.ItemForBluetoothMacAddress.Text = "Bluetooth MAC-адрес ККТ";
			this.ItemForBluetoothMacAddress.TextSize = new System.Drawing.Size(224, 13);
			// 
			// layoutControlGroup6
			// 
			this.layoutControlGroup6.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
			this.layoutControlGroup6.BackgroundImageOptions.Visible = true;
			this.layoutControlGroup6.GroupStyle = DevExpress.Utils.GroupStyle.Title;
			this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForConnectionType,
            this.ItemForOfdChannel,
            this.ItemForAdminPassword,
            this.ItemForOperatorPassword,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.simpleLabelItem1});
			this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup6.Name = "layoutControlGroup6";
			this.layoutControlGroup6.Size = new System.Drawing.Size(596, 183);
			this.layoutControlGroup6.Text = "Основные параметры";
			// 
			// ItemForConnectionType
			// 
			this.ItemForConnectionType.Control = this.ConnectionTypeImageComboBoxEdit;
			this.ItemForConnectionType.Location = new System.Drawing.Point(0, 0);
			this.ItemForConnectionType.Name = "ItemForConnectionType";
			this.ItemForConnectionType.Size = new System.Drawing.Size(572, 24);
			this.ItemForConnectionType.Text = "Канал связи";
			this.ItemForConnectionType.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForOfdChannel
			// 
			this.ItemForOfdChannel.Control = this.OfdChannelImageComboBoxEdit;
			this.ItemForOfdChannel.Location = new System.Drawing.Point(0, 116);
			this.ItemForOfdChannel.Name = "ItemForOfdChannel";
			this.ItemForOfdChannel.Size = new System.Drawing.Size(572, 24);
			this.ItemForOfdChannel.Text = "Способ обмена с ОФД";
			this.ItemForOfdChannel.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForAdminPassword
			// 
			this.ItemForAdminPassword.Control = this.AdminPasswordTextEdit;
			this.ItemForAdminPassword.Location = new System.Drawing.Point(0, 34);
			this.ItemForAdminPassword.Name = "ItemForAdminPassword";
			this.ItemForAdminPassword.Size = new System.Drawing.Size(572, 24);
			this.ItemForAdminPassword.Text = "Пароль доступа ККМ";
			this.ItemForAdminPassword.TextSize = new System.Drawing.Size(224, 13);
			// 
			// ItemForOperatorPassword
			// 
			this.ItemForOperatorPassword.Control = this.OperatorPasswordTextEdit;
			this.ItemForOperatorPassword.Location = new System.Drawing.Point(0, 58);
			this.ItemForOperatorPassword.Name = "ItemForOperatorPassword";
			this.ItemForOperatorPassword.Size = new System.Drawing.Size(572, 24);
			this.ItemForOperatorPassword.Text = "Пароль пользователя по умолчанию";
			this.ItemForOperatorPassword.TextSize = new System.Drawing.Size(224, 13);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 24);
			this.emptySpaceItem2.MaxSize = new System.Drawing.Size(0, 10);
			this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(572, 10);
			this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// emptySpaceItem3
			// 
			this.emptySpaceItem3.AllowHotTrack = false;
			this.emptySpaceItem3.Location = new System.Drawing.Point(0, 106);
			this.emptySpaceItem3.MaxSize = new System.Drawing.Size(0, 10);
			this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
			this.emptySpaceItem3.Name = "emptySpaceItem3";
			this.emptySpaceItem3.Size = new System.Drawing.Size(572, 10);
			this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
			// 
			// simpleLabelItem1
			// 
			this.simpleLabelItem1.AllowHotTrack = false;
			this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.simpleLabelItem1.AppearanceItemCaption.ForeColor = System.Drawing.Color.Gray;
			this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
			this.simpleLabelItem1.AppearanceItemCaption.Options.UseForeColor = true;
			this.simpleLabelItem1.Location = new System.Drawing.Point(0, 82);
			this.simpleLabelItem1.MaxSize = new System.Drawing.Size(0, 24);
			this.simpleLabelItem1.MinSize = new System.Drawing.Size(54, 24);
			this.simpleLabelItem1.Name = "simpleLabelItem1";
			this.simpleLabelItem1.Size = new System.Drawing.Size(572, 24);
			this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this.simpleLabelItem1.Text = " Внимание! Пароли АТОЛ рекомендуется указывать только при нестандартных значениях" +
    "! (30 и 1 не нужны!)";
			this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
			this.simpleLabelItem1.TextSize = new System.Drawing.Size(50, 20);
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 594);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(596, 10);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// RemoteServerIpAddressTextEdit
			// 
			this.RemoteServerIpAddressTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "RemoteServerIpAddress", true));
			this.RemoteServerIpAddressTextEdit.Location = new System.Drawing.Point(251, 546);
			this.RemoteServerIpAddressTextEdit.Name = "RemoteServerIpAddressTextEdit";
			this.RemoteServerIpAddressTextEdit.Size = new System.Drawing.Size(341, 20);
			this.RemoteServerIpAddressTextEdit.StyleController = this.dataLayoutControl1;
			this.RemoteServerIpAddressTextEdit.TabIndex = 19;
			// 
			// ItemForRemoteServerIpAddress
			// 
			this.ItemForRemoteServerIpAddress.Control = this.RemoteServerIpAddressTextEdit;
			this.ItemForRemoteServerIpAddress.Location = new System.Drawing.Point(0, 0);
			this.ItemForRemoteServerIpAddress.Name = "ItemForRemoteServerIpAddress";
			this.ItemForRemoteServerIpAddress.Size = new System.Drawing.Size(572, 24);
			this.ItemForRemoteServerIpAddress.Text = "IP-адрес сервера удаленного подключения";
			this.ItemForRemoteServerIpAddress.TextSize = new System.Drawing.Size(224, 13);
			// 
			// RemoteServerTimeoutTextEdit
			// 
			this.RemoteServerTimeoutTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "RemoteServerTimeout", true));
			this.RemoteServerTimeoutTextEdit.Location = new System.Drawing.Point(251, 570);
			this.RemoteServerTimeoutTextEdit.Name = "RemoteServerTimeoutTextEdit";
			this.RemoteServerTimeoutTextEdit.Properties.AllowNullInput = DefaultBoolean.True;
			this.RemoteServerTimeoutTextEdit.Properties.Appearance.Options.UseTextOptions = true;
			this.RemoteServerTimeoutTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.RemoteServerTimeoutTextEdit.Properties.Mask.EditMask = "N0";
			this.RemoteServerTimeoutTextEdit.Properties.Mask.MaskType = MaskType.Numeric;
			this.RemoteServerTimeoutTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this.RemoteServerTimeoutTextEdit.Size = new System.Drawing.Size(341, 20);
			this.RemoteServerTimeoutTextEdit.StyleController = this.dataLayoutControl1;
			this.RemoteServerTimeoutTextEdit.TabIndex = 20;
			// 
			// ItemForRemoteServerTimeout
			// 
			this.ItemForRemoteServerTimeout.Control = this.RemoteServerTimeoutTextEdit;
			this.ItemForRemoteServerTimeout.Location = new System.Drawing.Point(0, 24);
			this.ItemForRemoteServerTimeout.Name = "ItemForRemoteServerTimeout";
			this.ItemForRemoteServerTimeout.Size = new System.Drawing.Size(572, 24);
			this.ItemForRemoteServerTimeout.Text = "Таймаут сервера удаленного подключения";
			this.ItemForRemoteServerTimeout.TextSize = new System.Drawing.Size(224, 13);
			// 
			// groupRemoteServer
			// 
			this.groupRemoteServer.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
			this.groupRemoteServer.BackgroundImageOptions.Visible = true;
			this.groupRemoteServer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForRemoteServerIpAddress,
            this.ItemForRemoteServerTimeout});
			this.groupRemoteServer.Location = new System.Drawing.Point(0, 504);
			this.groupRemoteServer.Name = "groupRemoteServer";
			this.groupRemoteServer.Size = new System.Drawing.Size(596, 90);
			this.groupRemoteServer.Text = "Сервер удаленного подключения";
			// 
			// AtolKkmPropertiesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataLayoutControl1);
			this.Name = "AtolKkmPropertiesControl";
			this.Size = new System.Drawing.Size(633, 574);
			((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
			this.dataLayoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ConnectionTypeImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsParams)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComPortNumberSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComSpeedImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TcpIpAddressTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TcpPortNumberSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BluetoothMacAddressTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.AdminPasswordTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OperatorPasswordTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OfdChannelImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComBitInByteImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComParityImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ComStopBitImageComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupCom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComPortNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComBitInByte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComParity)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForComStopBit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupTcpIp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForTcpIpAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForTcpPortNumber)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBluetooth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForBluetoothMacAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForConnectionType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForOfdChannel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForAdminPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForOperatorPassword)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RemoteServerIpAddressTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForRemoteServerIpAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RemoteServerTimeoutTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ItemForRemoteServerTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupRemoteServer)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
