namespace Dorvanex.Kkm.Manager.UI.Controls
{
    partial class KkmPropertiesControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions buttonImageOptions1 = new DevExpress.XtraEditors.ButtonsPanelControl.ButtonImageOptions();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KkmPropertiesControl));
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.textKkmPropertiesControl1 = new TextKkmPropertiesControl();
            this.shtrihKkmPropertiesControl1 = new ShtrihKkmPropertiesControl();
            this.dataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.MaxPositionNameLengthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.bsParams = new System.Windows.Forms.BindingSource(this.components);
            this.TaxTypeNumberNds10ImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.TaxTypeNumberNds20_18ImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.TaxTypeNumberNoNalogImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.TaxTypeNumberNds10110ImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ForceCheckPrintingImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ForceReportPrintingImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.LastCheckContentPrintModeImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.AutoCancelCheckCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.AutoOpenSessionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TaxTypeNumberNds0SpinEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ConsoleTapeModeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.TapeWidthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ShowTapeFormCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForTaxTypeNumberNds10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTaxTypeNumberNds20_18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTaxTypeNumberNoNalog = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTaxTypeNumberNds10110 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTaxTypeNumberNds20_120_18118 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTaxTypeNumberNds0 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForForceCheckPrinting = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForForceReportPrinting = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForLastCheckContentPrintMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForMaxPositionNameLength = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForAutoCancelCheck = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForAutoOpenSession = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForShowTapeForm = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForConsoleTapeMode = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForTapeWidth = new DevExpress.XtraLayout.LayoutControlItem();
            this.atolKkmPropertiesControl1 = new AtolKkmPropertiesControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.tabCommonKkmParams = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabAtolKkmParams = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabShtrihKkmParams = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabTextKkmParams = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForCustomDriverDir = new DevExpress.XtraLayout.LayoutControlItem();
            this.CustomDriverDirTextEdit = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).BeginInit();
            this.dataLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxPositionNameLengthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds10ImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceCheckPrintingImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceReportPrintingImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastCheckContentPrintModeImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoCancelCheckCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOpenSessionCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds0SpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleTapeModeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TapeWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowTapeFormCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds20_18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNoNalog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds10110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds20_120_18118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForForceCheckPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForForceReportPrinting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLastCheckContentPrintMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMaxPositionNameLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAutoCancelCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAutoOpenSession)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForShowTapeForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForConsoleTapeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTapeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCommonKkmParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabAtolKkmParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabShtrihKkmParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTextKkmParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCustomDriverDir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomDriverDirTextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.Controls.Add(this.textKkmPropertiesControl1);
            this.layoutControl.Controls.Add(this.shtrihKkmPropertiesControl1);
            this.layoutControl.Controls.Add(this.dataLayoutControl);
            this.layoutControl.Controls.Add(this.atolKkmPropertiesControl1);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.Root = this.layoutControlGroup1;
            this.layoutControl.Size = new System.Drawing.Size(737, 589);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl1";
            // 
            // textKkmPropertiesControl1
            // 
            this.textKkmPropertiesControl1.Location = new System.Drawing.Point(9, -11);
            this.textKkmPropertiesControl1.Name = "textKkmPropertiesControl1";
            this.textKkmPropertiesControl1.Size = new System.Drawing.Size(702, 591);
            this.textKkmPropertiesControl1.TabIndex = 7;
            // 
            // shtrihKkmPropertiesControl1
            // 
            this.shtrihKkmPropertiesControl1.Location = new System.Drawing.Point(9, -11);
            this.shtrihKkmPropertiesControl1.Name = "shtrihKkmPropertiesControl1";
            this.shtrihKkmPropertiesControl1.Size = new System.Drawing.Size(702, 591);
            this.shtrihKkmPropertiesControl1.TabIndex = 6;
            // 
            // dataLayoutControl
            // 
            this.dataLayoutControl.BackColor = System.Drawing.Color.White;
            this.dataLayoutControl.Controls.Add(this.MaxPositionNameLengthSpinEdit);
            this.dataLayoutControl.Controls.Add(this.TaxTypeNumberNds10ImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.TaxTypeNumberNds20_18ImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.TaxTypeNumberNoNalogImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.TaxTypeNumberNds10110ImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.ForceCheckPrintingImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.ForceReportPrintingImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.LastCheckContentPrintModeImageComboBoxEdit);
            this.dataLayoutControl.Controls.Add(this.AutoCancelCheckCheckEdit);
            this.dataLayoutControl.Controls.Add(this.AutoOpenSessionCheckEdit);
            this.dataLayoutControl.Controls.Add(this.TaxTypeNumberNds0SpinEdit);
            this.dataLayoutControl.Controls.Add(this.ConsoleTapeModeCheckEdit);
            this.dataLayoutControl.Controls.Add(this.TapeWidthSpinEdit);
            this.dataLayoutControl.Controls.Add(this.ShowTapeFormCheckEdit);
            this.dataLayoutControl.Controls.Add(this.CustomDriverDirTextEdit);
            this.dataLayoutControl.DataSource = this.bsParams;
            this.dataLayoutControl.Location = new System.Drawing.Point(9, -11);
            this.dataLayoutControl.Name = "dataLayoutControl";
            this.dataLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(775, 178, 650, 400);
            this.dataLayoutControl.Root = this.Root;
            this.dataLayoutControl.Size = new System.Drawing.Size(702, 591);
            this.dataLayoutControl.TabIndex = 5;
            this.dataLayoutControl.Text = "dataLayoutControl1";
            this.dataLayoutControl.CurrentRecordChanged += new System.EventHandler(this.dataLayoutControl_CurrentRecordChanged);
            // 
            // MaxPositionNameLengthSpinEdit
            // 
            this.MaxPositionNameLengthSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "MaxPositionNameLength", true));
            this.MaxPositionNameLengthSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.MaxPositionNameLengthSpinEdit.Location = new System.Drawing.Point(392, 223);
            this.MaxPositionNameLengthSpinEdit.Name = "MaxPositionNameLengthSpinEdit";
            this.MaxPositionNameLengthSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.MaxPositionNameLengthSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.MaxPositionNameLengthSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.MaxPositionNameLengthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MaxPositionNameLengthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.MaxPositionNameLengthSpinEdit.Properties.Mask.EditMask = "N0";
            this.MaxPositionNameLengthSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.MaxPositionNameLengthSpinEdit.Size = new System.Drawing.Size(269, 20);
            this.MaxPositionNameLengthSpinEdit.StyleController = this.dataLayoutControl;
            this.MaxPositionNameLengthSpinEdit.TabIndex = 4;
            // 
            // bsParams
            // 
            this.bsParams.DataSource = typeof(Open.Kkm.Base.BaseKkmSettings);
            // 
            // TaxTypeNumberNds10ImageComboBoxEdit
            // 
            this.TaxTypeNumberNds10ImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxTypeNumberNds10", true));
            this.TaxTypeNumberNds10ImageComboBoxEdit.Location = new System.Drawing.Point(392, 60);
            this.TaxTypeNumberNds10ImageComboBoxEdit.Name = "TaxTypeNumberNds10ImageComboBoxEdit";
            this.TaxTypeNumberNds10ImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxTypeNumberNds10ImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxTypeNumberNds10ImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxTypeNumberNds10ImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.TaxTypeNumber.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№1", Open.Kkm.Common.Enums.TaxTypeNumber.Number1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№2", Open.Kkm.Common.Enums.TaxTypeNumber.Number2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№3", Open.Kkm.Common.Enums.TaxTypeNumber.Number3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№4", Open.Kkm.Common.Enums.TaxTypeNumber.Number4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№5", Open.Kkm.Common.Enums.TaxTypeNumber.Number5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№6", Open.Kkm.Common.Enums.TaxTypeNumber.Number6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№7", Open.Kkm.Common.Enums.TaxTypeNumber.Number7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№8", Open.Kkm.Common.Enums.TaxTypeNumber.Number8, 8)});
            this.TaxTypeNumberNds10ImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TaxTypeNumberNds10ImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.TaxTypeNumberNds10ImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.TaxTypeNumberNds10ImageComboBoxEdit.TabIndex = 13;
            // 
            // TaxTypeNumberNds20_18ImageComboBoxEdit
            // 
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxTypeNumberNds20_18", true));
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Location = new System.Drawing.Point(392, 84);
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Name = "TaxTypeNumberNds20_18ImageComboBoxEdit";
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.TaxTypeNumber.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№1", Open.Kkm.Common.Enums.TaxTypeNumber.Number1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№2", Open.Kkm.Common.Enums.TaxTypeNumber.Number2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№3", Open.Kkm.Common.Enums.TaxTypeNumber.Number3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№4", Open.Kkm.Common.Enums.TaxTypeNumber.Number4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№5", Open.Kkm.Common.Enums.TaxTypeNumber.Number5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№6", Open.Kkm.Common.Enums.TaxTypeNumber.Number6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№7", Open.Kkm.Common.Enums.TaxTypeNumber.Number7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№8", Open.Kkm.Common.Enums.TaxTypeNumber.Number8, 8)});
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.TaxTypeNumberNds20_18ImageComboBoxEdit.TabIndex = 14;
            // 
            // TaxTypeNumberNoNalogImageComboBoxEdit
            // 
            this.TaxTypeNumberNoNalogImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxTypeNumberNoNalog", true));
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Location = new System.Drawing.Point(392, 108);
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Name = "TaxTypeNumberNoNalogImageComboBoxEdit";
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.TaxTypeNumber.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№1", Open.Kkm.Common.Enums.TaxTypeNumber.Number1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№2", Open.Kkm.Common.Enums.TaxTypeNumber.Number2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№3", Open.Kkm.Common.Enums.TaxTypeNumber.Number3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№4", Open.Kkm.Common.Enums.TaxTypeNumber.Number4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№5", Open.Kkm.Common.Enums.TaxTypeNumber.Number5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№6", Open.Kkm.Common.Enums.TaxTypeNumber.Number6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№7", Open.Kkm.Common.Enums.TaxTypeNumber.Number7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№8", Open.Kkm.Common.Enums.TaxTypeNumber.Number8, 8)});
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TaxTypeNumberNoNalogImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.TaxTypeNumberNoNalogImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.TaxTypeNumberNoNalogImageComboBoxEdit.TabIndex = 15;
            // 
            // TaxTypeNumberNds10110ImageComboBoxEdit
            // 
            this.TaxTypeNumberNds10110ImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxTypeNumberNds10110", true));
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Location = new System.Drawing.Point(392, 132);
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Name = "TaxTypeNumberNds10110ImageComboBoxEdit";
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.TaxTypeNumber.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№1", Open.Kkm.Common.Enums.TaxTypeNumber.Number1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№2", Open.Kkm.Common.Enums.TaxTypeNumber.Number2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№3", Open.Kkm.Common.Enums.TaxTypeNumber.Number3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№4", Open.Kkm.Common.Enums.TaxTypeNumber.Number4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№5", Open.Kkm.Common.Enums.TaxTypeNumber.Number5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№6", Open.Kkm.Common.Enums.TaxTypeNumber.Number6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№7", Open.Kkm.Common.Enums.TaxTypeNumber.Number7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№8", Open.Kkm.Common.Enums.TaxTypeNumber.Number8, 8)});
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TaxTypeNumberNds10110ImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.TaxTypeNumberNds10110ImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.TaxTypeNumberNds10110ImageComboBoxEdit.TabIndex = 16;
            // 
            // TaxTypeNumberNds20_120_18118ImageComboBoxEdit
            // 
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxTypeNumberNds20_120_18118", true));
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Location = new System.Drawing.Point(392, 156);
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Name = "TaxTypeNumberNds20_120_18118ImageComboBoxEdit";
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.TaxTypeNumber.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№1", Open.Kkm.Common.Enums.TaxTypeNumber.Number1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№2", Open.Kkm.Common.Enums.TaxTypeNumber.Number2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№3", Open.Kkm.Common.Enums.TaxTypeNumber.Number3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№4", Open.Kkm.Common.Enums.TaxTypeNumber.Number4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№5", Open.Kkm.Common.Enums.TaxTypeNumber.Number5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№6", Open.Kkm.Common.Enums.TaxTypeNumber.Number6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№7", Open.Kkm.Common.Enums.TaxTypeNumber.Number7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№8", Open.Kkm.Common.Enums.TaxTypeNumber.Number8, 8)});
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.TabIndex = 17;
            // 
            // ForceCheckPrintingImageComboBoxEdit
            // 
            this.ForceCheckPrintingImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ForceCheckPrinting", true));
            this.ForceCheckPrintingImageComboBoxEdit.Location = new System.Drawing.Point(392, 247);
            this.ForceCheckPrintingImageComboBoxEdit.Name = "ForceCheckPrintingImageComboBoxEdit";
            this.ForceCheckPrintingImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ForceCheckPrintingImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ForceCheckPrintingImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ForceCheckPrintingImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.ForceYesNo.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Принудительно да", Open.Kkm.Common.Enums.ForceYesNo.Yes, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Принудительно нет", Open.Kkm.Common.Enums.ForceYesNo.No, 2)});
            this.ForceCheckPrintingImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.ForceCheckPrintingImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.ForceCheckPrintingImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.ForceCheckPrintingImageComboBoxEdit.TabIndex = 18;
            // 
            // ForceReportPrintingImageComboBoxEdit
            // 
            this.ForceReportPrintingImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ForceReportPrinting", true));
            this.ForceReportPrintingImageComboBoxEdit.Location = new System.Drawing.Point(392, 271);
            this.ForceReportPrintingImageComboBoxEdit.Name = "ForceReportPrintingImageComboBoxEdit";
            this.ForceReportPrintingImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.ForceReportPrintingImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ForceReportPrintingImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ForceReportPrintingImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.ForceYesNo.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Принудительно да", Open.Kkm.Common.Enums.ForceYesNo.Yes, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Принудительно нет", Open.Kkm.Common.Enums.ForceYesNo.No, 2)});
            this.ForceReportPrintingImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.ForceReportPrintingImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.ForceReportPrintingImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.ForceReportPrintingImageComboBoxEdit.TabIndex = 19;
            // 
            // LastCheckContentPrintModeImageComboBoxEdit
            // 
            this.LastCheckContentPrintModeImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "LastCheckContentPrintMode", true));
            this.LastCheckContentPrintModeImageComboBoxEdit.Location = new System.Drawing.Point(392, 295);
            this.LastCheckContentPrintModeImageComboBoxEdit.Name = "LastCheckContentPrintModeImageComboBoxEdit";
            this.LastCheckContentPrintModeImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.LastCheckContentPrintModeImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.LastCheckContentPrintModeImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.LastCheckContentPrintModeImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (ККМ)", Open.Kkm.Common.Enums.LastCheckPrintMode.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Виртуальный чек", Open.Kkm.Common.Enums.LastCheckPrintMode.Virtual, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Дерево TLV-атрибутов", Open.Kkm.Common.Enums.LastCheckPrintMode.TLV, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Печатный чек или виртуальный чек", Open.Kkm.Common.Enums.LastCheckPrintMode.Print, 3)});
            this.LastCheckContentPrintModeImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.LastCheckContentPrintModeImageComboBoxEdit.Size = new System.Drawing.Size(269, 20);
            this.LastCheckContentPrintModeImageComboBoxEdit.StyleController = this.dataLayoutControl;
            this.LastCheckContentPrintModeImageComboBoxEdit.TabIndex = 20;
            // 
            // AutoCancelCheckCheckEdit
            // 
            this.AutoCancelCheckCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "AutoCancelCheck", true));
            this.AutoCancelCheckCheckEdit.Location = new System.Drawing.Point(24, 402);
            this.AutoCancelCheckCheckEdit.Name = "AutoCancelCheckCheckEdit";
            this.AutoCancelCheckCheckEdit.Properties.Caption = "Автоматическая отмена чека при необходимости";
            this.AutoCancelCheckCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.AutoCancelCheckCheckEdit.Size = new System.Drawing.Size(637, 19);
            this.AutoCancelCheckCheckEdit.StyleController = this.dataLayoutControl;
            this.AutoCancelCheckCheckEdit.TabIndex = 21;
            // 
            // AutoOpenSessionCheckEdit
            // 
            this.AutoOpenSessionCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "AutoOpenSession", true));
            this.AutoOpenSessionCheckEdit.Location = new System.Drawing.Point(24, 425);
            this.AutoOpenSessionCheckEdit.Name = "AutoOpenSessionCheckEdit";
            this.AutoOpenSessionCheckEdit.Properties.Caption = "Автоматическое открытие смены при необходимости";
            this.AutoOpenSessionCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.AutoOpenSessionCheckEdit.Size = new System.Drawing.Size(637, 19);
            this.AutoOpenSessionCheckEdit.StyleController = this.dataLayoutControl;
            this.AutoOpenSessionCheckEdit.TabIndex = 22;
            // 
            // TaxTypeNumberNds0SpinEdit
            // 
            this.TaxTypeNumberNds0SpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TaxTypeNumberNds0", true));
            this.TaxTypeNumberNds0SpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TaxTypeNumberNds0SpinEdit.Location = new System.Drawing.Point(392, 36);
            this.TaxTypeNumberNds0SpinEdit.Name = "TaxTypeNumberNds0SpinEdit";
            this.TaxTypeNumberNds0SpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TaxTypeNumberNds0SpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TaxTypeNumberNds0SpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TaxTypeNumberNds0SpinEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("По-умолчанию (как на кассе)", Open.Kkm.Common.Enums.TaxTypeNumber.Default, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№1", Open.Kkm.Common.Enums.TaxTypeNumber.Number1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№2", Open.Kkm.Common.Enums.TaxTypeNumber.Number2, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№3", Open.Kkm.Common.Enums.TaxTypeNumber.Number3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№4", Open.Kkm.Common.Enums.TaxTypeNumber.Number4, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№5", Open.Kkm.Common.Enums.TaxTypeNumber.Number5, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№6", Open.Kkm.Common.Enums.TaxTypeNumber.Number6, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№7", Open.Kkm.Common.Enums.TaxTypeNumber.Number7, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("№8", Open.Kkm.Common.Enums.TaxTypeNumber.Number8, 8)});
            this.TaxTypeNumberNds0SpinEdit.Size = new System.Drawing.Size(269, 20);
            this.TaxTypeNumberNds0SpinEdit.StyleController = this.dataLayoutControl;
            this.TaxTypeNumberNds0SpinEdit.TabIndex = 5;
            // 
            // ConsoleTapeModeCheckEdit
            // 
            this.ConsoleTapeModeCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ConsoleTapeMode", true));
            this.ConsoleTapeModeCheckEdit.Location = new System.Drawing.Point(24, 514);
            this.ConsoleTapeModeCheckEdit.Name = "ConsoleTapeModeCheckEdit";
            this.ConsoleTapeModeCheckEdit.Properties.Caption = "Дополнительный вывод ленты в консоль";
            this.ConsoleTapeModeCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ConsoleTapeModeCheckEdit.Size = new System.Drawing.Size(637, 19);
            this.ConsoleTapeModeCheckEdit.StyleController = this.dataLayoutControl;
            this.ConsoleTapeModeCheckEdit.TabIndex = 23;
            // 
            // TapeWidthSpinEdit
            // 
            this.TapeWidthSpinEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "TapeWidth", true));
            this.TapeWidthSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.TapeWidthSpinEdit.Location = new System.Drawing.Point(392, 537);
            this.TapeWidthSpinEdit.Name = "TapeWidthSpinEdit";
            this.TapeWidthSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.TapeWidthSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TapeWidthSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TapeWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TapeWidthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.TapeWidthSpinEdit.Properties.Mask.EditMask = "N0";
            this.TapeWidthSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TapeWidthSpinEdit.Size = new System.Drawing.Size(269, 20);
            this.TapeWidthSpinEdit.StyleController = this.dataLayoutControl;
            this.TapeWidthSpinEdit.TabIndex = 24;
            // 
            // ShowTapeFormCheckEdit
            // 
            this.ShowTapeFormCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "ShowTapeForm", true));
            this.ShowTapeFormCheckEdit.Location = new System.Drawing.Point(24, 491);
            this.ShowTapeFormCheckEdit.Name = "ShowTapeFormCheckEdit";
            this.ShowTapeFormCheckEdit.Properties.Caption = "Показывать форму ленты";
            this.ShowTapeFormCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.ShowTapeFormCheckEdit.Size = new System.Drawing.Size(637, 19);
            this.ShowTapeFormCheckEdit.StyleController = this.dataLayoutControl;
            this.ShowTapeFormCheckEdit.TabIndex = 25;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(685, 607);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AllowDrawBackground = false;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup3,
            this.emptySpaceItem1,
            this.layoutControlGroup5,
            this.layoutControlGroup4,
            this.layoutControlGroup6});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "autoGeneratedGroup0";
            this.layoutControlGroup2.Size = new System.Drawing.Size(665, 587);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.layoutControlGroup3.BackgroundImageOptions.Visible = true;
            buttonImageOptions1.Image = ((System.Drawing.Image)(resources.GetObject("buttonImageOptions1.Image")));
            this.layoutControlGroup3.CustomHeaderButtons.AddRange(new DevExpress.XtraEditors.ButtonPanel.IBaseButton[] {
            new DevExpress.XtraEditors.ButtonsPanelControl.GroupBoxButton("Сбросить", false, buttonImageOptions1, DevExpress.XtraBars.Docking2010.ButtonStyle.PushButton, "Сбросить на настройки по-умолчанию", -1, true, null, true, false, true, null, -1)});
            this.layoutControlGroup3.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup3.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForTaxTypeNumberNds10,
            this.ItemForTaxTypeNumberNds20_18,
            this.ItemForTaxTypeNumberNoNalog,
            this.ItemForTaxTypeNumberNds10110,
            this.ItemForTaxTypeNumberNds20_120_18118,
            this.ItemForTaxTypeNumberNds0});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(665, 196);
            this.layoutControlGroup3.Text = "Переопределение нумерации налогов на кассе";
            this.layoutControlGroup3.CustomButtonClick += new DevExpress.XtraBars.Docking2010.BaseButtonEventHandler(this.layoutControlGroup3_CustomButtonClick);
            // 
            // ItemForTaxTypeNumberNds10
            // 
            this.ItemForTaxTypeNumberNds10.Control = this.TaxTypeNumberNds10ImageComboBoxEdit;
            this.ItemForTaxTypeNumberNds10.Location = new System.Drawing.Point(0, 24);
            this.ItemForTaxTypeNumberNds10.Name = "ItemForTaxTypeNumberNds10";
            this.ItemForTaxTypeNumberNds10.Size = new System.Drawing.Size(641, 24);
            this.ItemForTaxTypeNumberNds10.Text = "Номер позиции, в которой указан тип 'НДС 10%'";
            this.ItemForTaxTypeNumberNds10.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForTaxTypeNumberNds20_18
            // 
            this.ItemForTaxTypeNumberNds20_18.Control = this.TaxTypeNumberNds20_18ImageComboBoxEdit;
            this.ItemForTaxTypeNumberNds20_18.Location = new System.Drawing.Point(0, 48);
            this.ItemForTaxTypeNumberNds20_18.Name = "ItemForTaxTypeNumberNds20_18";
            this.ItemForTaxTypeNumberNds20_18.Size = new System.Drawing.Size(641, 24);
            this.ItemForTaxTypeNumberNds20_18.Text = "Номер позиции, в которой указан тип 'НДС 20% (ранее 18%)'";
            this.ItemForTaxTypeNumberNds20_18.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForTaxTypeNumberNoNalog
            // 
            this.ItemForTaxTypeNumberNoNalog.Control = this.TaxTypeNumberNoNalogImageComboBoxEdit;
            this.ItemForTaxTypeNumberNoNalog.Location = new System.Drawing.Point(0, 72);
            this.ItemForTaxTypeNumberNoNalog.Name = "ItemForTaxTypeNumberNoNalog";
            this.ItemForTaxTypeNumberNoNalog.Size = new System.Drawing.Size(641, 24);
            this.ItemForTaxTypeNumberNoNalog.Text = "Номер позиции, в которой указан тип 'Без налога (без НДС)'";
            this.ItemForTaxTypeNumberNoNalog.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForTaxTypeNumberNds10110
            // 
            this.ItemForTaxTypeNumberNds10110.Control = this.TaxTypeNumberNds10110ImageComboBoxEdit;
            this.ItemForTaxTypeNumberNds10110.Location = new System.Drawing.Point(0, 96);
            this.ItemForTaxTypeNumberNds10110.Name = "ItemForTaxTypeNumberNds10110";
            this.ItemForTaxTypeNumberNds10110.Size = new System.Drawing.Size(641, 24);
            this.ItemForTaxTypeNumberNds10110.Text = "Номер позиции, в которой указан тип 'НДС 10/110'";
            this.ItemForTaxTypeNumberNds10110.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForTaxTypeNumberNds20_120_18118
            // 
            this.ItemForTaxTypeNumberNds20_120_18118.Control = this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit;
            this.ItemForTaxTypeNumberNds20_120_18118.Location = new System.Drawing.Point(0, 120);
            this.ItemForTaxTypeNumberNds20_120_18118.Name = "ItemForTaxTypeNumberNds20_120_18118";
            this.ItemForTaxTypeNumberNds20_120_18118.Size = new System.Drawing.Size(641, 24);
            this.ItemForTaxTypeNumberNds20_120_18118.Text = "Номер позиции, в которой указан тип 'НДС 20/120 (ранее 18/118)'";
            this.ItemForTaxTypeNumberNds20_120_18118.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForTaxTypeNumberNds0
            // 
            this.ItemForTaxTypeNumberNds0.Control = this.TaxTypeNumberNds0SpinEdit;
            this.ItemForTaxTypeNumberNds0.Location = new System.Drawing.Point(0, 0);
            this.ItemForTaxTypeNumberNds0.Name = "ItemForTaxTypeNumberNds0";
            this.ItemForTaxTypeNumberNds0.Size = new System.Drawing.Size(641, 24);
            this.ItemForTaxTypeNumberNds0.Text = "Номер позиции, в которой указан тип 'НДС 0%'";
            this.ItemForTaxTypeNumberNds0.TextSize = new System.Drawing.Size(365, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 577);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(665, 10);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.layoutControlGroup5.BackgroundImageOptions.Visible = true;
            this.layoutControlGroup5.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForForceCheckPrinting,
            this.ItemForForceReportPrinting,
            this.ItemForLastCheckContentPrintMode,
            this.ItemForMaxPositionNameLength});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 196);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(665, 139);
            this.layoutControlGroup5.Text = "Параметры печати";
            // 
            // ItemForForceCheckPrinting
            // 
            this.ItemForForceCheckPrinting.Control = this.ForceCheckPrintingImageComboBoxEdit;
            this.ItemForForceCheckPrinting.Location = new System.Drawing.Point(0, 24);
            this.ItemForForceCheckPrinting.Name = "ItemForForceCheckPrinting";
            this.ItemForForceCheckPrinting.Size = new System.Drawing.Size(641, 24);
            this.ItemForForceCheckPrinting.Text = "Печать чеков (электронный чек, требует наличия адреса получателя)";
            this.ItemForForceCheckPrinting.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForForceReportPrinting
            // 
            this.ItemForForceReportPrinting.Control = this.ForceReportPrintingImageComboBoxEdit;
            this.ItemForForceReportPrinting.Location = new System.Drawing.Point(0, 48);
            this.ItemForForceReportPrinting.Name = "ItemForForceReportPrinting";
            this.ItemForForceReportPrinting.Size = new System.Drawing.Size(641, 24);
            this.ItemForForceReportPrinting.Text = "Печать отчетов";
            this.ItemForForceReportPrinting.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForLastCheckContentPrintMode
            // 
            this.ItemForLastCheckContentPrintMode.Control = this.LastCheckContentPrintModeImageComboBoxEdit;
            this.ItemForLastCheckContentPrintMode.Location = new System.Drawing.Point(0, 72);
            this.ItemForLastCheckContentPrintMode.Name = "ItemForLastCheckContentPrintMode";
            this.ItemForLastCheckContentPrintMode.Size = new System.Drawing.Size(641, 24);
            this.ItemForLastCheckContentPrintMode.Text = "Режим вывода содержимого последнего чека";
            this.ItemForLastCheckContentPrintMode.TextSize = new System.Drawing.Size(365, 13);
            // 
            // ItemForMaxPositionNameLength
            // 
            this.ItemForMaxPositionNameLength.Control = this.MaxPositionNameLengthSpinEdit;
            this.ItemForMaxPositionNameLength.Location = new System.Drawing.Point(0, 0);
            this.ItemForMaxPositionNameLength.Name = "ItemForMaxPositionNameLength";
            this.ItemForMaxPositionNameLength.Size = new System.Drawing.Size(641, 24);
            this.ItemForMaxPositionNameLength.Text = "Предельная длина позиции";
            this.ItemForMaxPositionNameLength.TextSize = new System.Drawing.Size(365, 13);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.layoutControlGroup4.BackgroundImageOptions.Visible = true;
            this.layoutControlGroup4.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForAutoCancelCheck,
            this.ItemForAutoOpenSession,
            this.ItemForCustomDriverDir});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 335);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(665, 129);
            this.layoutControlGroup4.Text = "Дополнительные параметры";
            // 
            // ItemForAutoCancelCheck
            // 
            this.ItemForAutoCancelCheck.Control = this.AutoCancelCheckCheckEdit;
            this.ItemForAutoCancelCheck.Location = new System.Drawing.Point(0, 40);
            this.ItemForAutoCancelCheck.Name = "ItemForAutoCancelCheck";
            this.ItemForAutoCancelCheck.Size = new System.Drawing.Size(641, 23);
            this.ItemForAutoCancelCheck.Text = "Автоматическая отмена чека при необходимости";
            this.ItemForAutoCancelCheck.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForAutoCancelCheck.TextVisible = false;
            // 
            // ItemForAutoOpenSession
            // 
            this.ItemForAutoOpenSession.Control = this.AutoOpenSessionCheckEdit;
            this.ItemForAutoOpenSession.Location = new System.Drawing.Point(0, 63);
            this.ItemForAutoOpenSession.Name = "ItemForAutoOpenSession";
            this.ItemForAutoOpenSession.Size = new System.Drawing.Size(641, 23);
            this.ItemForAutoOpenSession.Text = "Автоматическое открытие смены при необходимости";
            this.ItemForAutoOpenSession.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForAutoOpenSession.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.BackgroundImageOptions.Image = global::Dorvanex.Kkm.Manager.Properties.Resources.background_white;
            this.layoutControlGroup6.BackgroundImageOptions.Visible = true;
            this.layoutControlGroup6.GroupStyle = DevExpress.Utils.GroupStyle.Title;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForShowTapeForm,
            this.ItemForConsoleTapeMode,
            this.ItemForTapeWidth});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 464);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(665, 113);
            this.layoutControlGroup6.Text = "Виртуальная лента";
            // 
            // ItemForShowTapeForm
            // 
            this.ItemForShowTapeForm.Control = this.ShowTapeFormCheckEdit;
            this.ItemForShowTapeForm.Location = new System.Drawing.Point(0, 0);
            this.ItemForShowTapeForm.Name = "ItemForShowTapeForm";
            this.ItemForShowTapeForm.Size = new System.Drawing.Size(641, 23);
            this.ItemForShowTapeForm.Text = "Показывать форму ленты";
            this.ItemForShowTapeForm.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForShowTapeForm.TextVisible = false;
            // 
            // ItemForConsoleTapeMode
            // 
            this.ItemForConsoleTapeMode.Control = this.ConsoleTapeModeCheckEdit;
            this.ItemForConsoleTapeMode.Location = new System.Drawing.Point(0, 23);
            this.ItemForConsoleTapeMode.Name = "ItemForConsoleTapeMode";
            this.ItemForConsoleTapeMode.Size = new System.Drawing.Size(641, 23);
            this.ItemForConsoleTapeMode.Text = "Дополнительный вывод ленты в консоль";
            this.ItemForConsoleTapeMode.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForConsoleTapeMode.TextVisible = false;
            // 
            // ItemForTapeWidth
            // 
            this.ItemForTapeWidth.Control = this.TapeWidthSpinEdit;
            this.ItemForTapeWidth.Location = new System.Drawing.Point(0, 46);
            this.ItemForTapeWidth.Name = "ItemForTapeWidth";
            this.ItemForTapeWidth.Size = new System.Drawing.Size(641, 24);
            this.ItemForTapeWidth.Text = "Ширина ленты";
            this.ItemForTapeWidth.TextSize = new System.Drawing.Size(365, 13);
            // 
            // atolKkmPropertiesControl1
            // 
            this.atolKkmPropertiesControl1.Location = new System.Drawing.Point(9, -11);
            this.atolKkmPropertiesControl1.Name = "atolKkmPropertiesControl1";
            this.atolKkmPropertiesControl1.Size = new System.Drawing.Size(702, 591);
            this.atolKkmPropertiesControl1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup1.Size = new System.Drawing.Size(720, 631);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.tabbedControlGroup1.SelectedTabPage = this.tabCommonKkmParams;
            this.tabbedControlGroup1.SelectedTabPageIndex = 3;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(718, 629);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabAtolKkmParams,
            this.tabShtrihKkmParams,
            this.tabTextKkmParams,
            this.tabCommonKkmParams});
            // 
            // tabCommonKkmParams
            // 
            this.tabCommonKkmParams.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.tabCommonKkmParams.Location = new System.Drawing.Point(0, 0);
            this.tabCommonKkmParams.Name = "tabCommonKkmParams";
            this.tabCommonKkmParams.Size = new System.Drawing.Size(706, 595);
            this.tabCommonKkmParams.Text = "Прочие настройки кассы";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.dataLayoutControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(706, 595);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // tabAtolKkmParams
            // 
            this.tabAtolKkmParams.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.tabAtolKkmParams.Location = new System.Drawing.Point(0, 0);
            this.tabAtolKkmParams.Name = "tabAtolKkmParams";
            this.tabAtolKkmParams.Size = new System.Drawing.Size(706, 595);
            this.tabAtolKkmParams.Text = "Параметры соединения АТОЛ";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.atolKkmPropertiesControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(706, 595);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // tabShtrihKkmParams
            // 
            this.tabShtrihKkmParams.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.tabShtrihKkmParams.Location = new System.Drawing.Point(0, 0);
            this.tabShtrihKkmParams.Name = "tabShtrihKkmParams";
            this.tabShtrihKkmParams.Size = new System.Drawing.Size(706, 595);
            this.tabShtrihKkmParams.Text = "Параметры соединения ШТРИХ-М";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.shtrihKkmPropertiesControl1;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(706, 595);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // tabTextKkmParams
            // 
            this.tabTextKkmParams.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.tabTextKkmParams.Location = new System.Drawing.Point(0, 0);
            this.tabTextKkmParams.Name = "tabTextKkmParams";
            this.tabTextKkmParams.Size = new System.Drawing.Size(706, 595);
            this.tabTextKkmParams.Text = "Параметры 'ЭМУЛЯТОРА ККМ'";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textKkmPropertiesControl1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(706, 595);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // ItemForCustomDriverDir
            // 
            this.ItemForCustomDriverDir.Control = this.CustomDriverDirTextEdit;
            this.ItemForCustomDriverDir.Location = new System.Drawing.Point(0, 0);
            this.ItemForCustomDriverDir.Name = "ItemForCustomDriverDir";
            this.ItemForCustomDriverDir.Size = new System.Drawing.Size(641, 40);
            this.ItemForCustomDriverDir.Text = "Особая папка с драйвером ККТ";
            this.ItemForCustomDriverDir.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemForCustomDriverDir.TextSize = new System.Drawing.Size(365, 13);
            // 
            // CustomDriverDirTextEdit
            // 
            this.CustomDriverDirTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParams, "CustomDriverDir", true));
            this.CustomDriverDirTextEdit.Location = new System.Drawing.Point(24, 378);
            this.CustomDriverDirTextEdit.Name = "CustomDriverDirTextEdit";
            this.CustomDriverDirTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.CustomDriverDirTextEdit.Size = new System.Drawing.Size(637, 20);
            this.CustomDriverDirTextEdit.StyleController = this.dataLayoutControl;
            this.CustomDriverDirTextEdit.TabIndex = 27;
            this.CustomDriverDirTextEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.CustomDriverDirTextEdit_ButtonClick);
            // 
            // KkmPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl);
            this.Name = "KkmPropertiesControl";
            this.Size = new System.Drawing.Size(737, 589);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl)).EndInit();
            this.dataLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MaxPositionNameLengthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds10ImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds20_18ImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNoNalogImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds10110ImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds20_120_18118ImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceCheckPrintingImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ForceReportPrintingImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LastCheckContentPrintModeImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoCancelCheckCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutoOpenSessionCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TaxTypeNumberNds0SpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ConsoleTapeModeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TapeWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShowTapeFormCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds20_18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNoNalog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds10110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds20_120_18118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTaxTypeNumberNds0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForForceCheckPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForForceReportPrinting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLastCheckContentPrintMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForMaxPositionNameLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAutoCancelCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAutoOpenSession)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForShowTapeForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForConsoleTapeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTapeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabCommonKkmParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabAtolKkmParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabShtrihKkmParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTextKkmParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForCustomDriverDir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CustomDriverDirTextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup tabShtrihKkmParams;
        private DevExpress.XtraLayout.LayoutControlGroup tabAtolKkmParams;
        private AtolKkmPropertiesControl atolKkmPropertiesControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private System.Windows.Forms.BindingSource bsParams;
        private DevExpress.XtraEditors.SpinEdit MaxPositionNameLengthSpinEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForMaxPositionNameLength;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxTypeNumberNds0;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxTypeNumberNds10;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxTypeNumberNds20_18;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxTypeNumberNoNalog;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxTypeNumberNds10110;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTaxTypeNumberNds20_120_18118;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup tabCommonKkmParams;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeNumberNds10ImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeNumberNds20_18ImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeNumberNoNalogImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeNumberNds10110ImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeNumberNds20_120_18118ImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit ForceCheckPrintingImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit ForceReportPrintingImageComboBoxEdit;
        private DevExpress.XtraEditors.ImageComboBoxEdit LastCheckContentPrintModeImageComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit AutoCancelCheckCheckEdit;
        private DevExpress.XtraEditors.CheckEdit AutoOpenSessionCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForForceCheckPrinting;
        private DevExpress.XtraLayout.LayoutControlItem ItemForForceReportPrinting;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLastCheckContentPrintMode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAutoCancelCheck;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAutoOpenSession;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraEditors.ImageComboBoxEdit TaxTypeNumberNds0SpinEdit;
        private DevExpress.XtraEditors.CheckEdit ConsoleTapeModeCheckEdit;
        private DevExpress.XtraEditors.SpinEdit TapeWidthSpinEdit;
        private DevExpress.XtraEditors.CheckEdit ShowTapeFormCheckEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem ItemForShowTapeForm;
        private DevExpress.XtraLayout.LayoutControlItem ItemForConsoleTapeMode;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTapeWidth;
        private TextKkmPropertiesControl textKkmPropertiesControl1;
        private ShtrihKkmPropertiesControl shtrihKkmPropertiesControl1;
        private DevExpress.XtraLayout.LayoutControlGroup tabTextKkmParams;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.ButtonEdit CustomDriverDirTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForCustomDriverDir;
    }
}
