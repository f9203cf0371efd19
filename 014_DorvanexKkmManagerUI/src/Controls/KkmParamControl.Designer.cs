namespace Dorvanex.Kkm.Manager.UI.Controls
{
    partial class KkmParamControl
    {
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
            this.TypeImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.bsParam = new System.Windows.Forms.BindingSource(this.components);
            this.NumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.LongTermStoreCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.GroupIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.ValueTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForType = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForGroupId = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForLongTermStore = new DevExpress.XtraLayout.LayoutControlItem();
            this.TargetImageComboBoxEdit = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ItemForTarget = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TypeImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LongTermStoreCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLongTermStore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetImageComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTarget)).BeginInit();
            this.SuspendLayout();
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.TypeImageComboBoxEdit);
            this.dataLayoutControl1.Controls.Add(this.NumberTextEdit);
            this.dataLayoutControl1.Controls.Add(this.LongTermStoreCheckEdit);
            this.dataLayoutControl1.Controls.Add(this.GroupIdTextEdit);
            this.dataLayoutControl1.Controls.Add(this.ValueTextEdit);
            this.dataLayoutControl1.Controls.Add(this.TargetImageComboBoxEdit);
            this.dataLayoutControl1.DataSource = this.bsParam;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(360, 327);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // TypeImageComboBoxEdit
            // 
            this.TypeImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParam, "Type", true));
            this.TypeImageComboBoxEdit.Location = new System.Drawing.Point(90, 36);
            this.TypeImageComboBoxEdit.Name = "TypeImageComboBoxEdit";
            this.TypeImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TypeImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TypeImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TypeImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Дата целевого документа (дата)", Open.Kkm.Common.Enums.KkmParamType.TargetDocDate, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип маркировки", Open.Kkm.Common.Enums.KkmParamType.MarkType, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("GTIN", Open.Kkm.Common.Enums.KkmParamType.MarkGtin, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Серийный номер/Контрольный знак/Код идентификации экз.", Open.Kkm.Common.Enums.KkmParamType.MarkSerialNumber, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Номер отдела/секции (int)", Open.Kkm.Common.Enums.KkmParamType.DepartmentNumber, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Сырые данные маркировки (string)", Open.Kkm.Common.Enums.KkmParamType.MarkBarCodeRawData, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Адрес оператора по переводу денежных средств (str/256)", Open.Kkm.Common.Enums.KkmParamType.AddressOperatorDs, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Адрес/Email/Телефон покупателя  (str/64)", Open.Kkm.Common.Enums.KkmParamType.AddressClient, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Размер вознаграждения банковского агента/субагента (int/8)", Open.Kkm.Common.Enums.KkmParamType.RazmerVoznagrBankAgent, 8),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ИНН оператора по переводу денежных средств(str /12)", Open.Kkm.Common.Enums.KkmParamType.InnOperatoraDs, 9),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Кассир(str /64)", Open.Kkm.Common.Enums.KkmParamType.KassirName, 10),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Наименование оператора по переводу денежных средств(str /64)", Open.Kkm.Common.Enums.KkmParamType.NameOperatorDs, 11),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Операция банковского агента (str /24)", Open.Kkm.Common.Enums.KkmParamType.OperationBankAgent, 12),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Система налогообложения(int /1)", Open.Kkm.Common.Enums.KkmParamType.SnoType, 13),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Признак агента (int)", Open.Kkm.Common.Enums.KkmParamType.PriznakAgenta, 14),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Адрес сайта ФНС (str)", Open.Kkm.Common.Enums.KkmParamType.AddressFns, 15),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Телефон платежного агента (str /19)", Open.Kkm.Common.Enums.KkmParamType.PhonePlatejAgent, 16),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Телефон оператора по приему платежей(str /19)", Open.Kkm.Common.Enums.KkmParamType.PhoneOperatorPrijemaPlatej, 17),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Телефона оператора по переводу денежных средств(str /19)", Open.Kkm.Common.Enums.KkmParamType.PhoneOperatorDs, 18),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Дополнительный реквизит пользователя (bytearray)", Open.Kkm.Common.Enums.KkmParamType.DopUserRequisite, 19),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Наименование дополнительного реквизита пользователя (string/64)", Open.Kkm.Common.Enums.KkmParamType.DopUserRequisiteName, 20),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Значение дополнительного реквизита пользователя (string/256)", Open.Kkm.Common.Enums.KkmParamType.DopUserRequisiteValue, 21),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Адрес электронной почты отправителя чека (str /64)", Open.Kkm.Common.Enums.KkmParamType.EmailSenderCheck, 22),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Код товарной номенклатуры/Маркировка (byte)", Open.Kkm.Common.Enums.KkmParamType.CodeTovNomenkl, 23),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Телефон поставщика (str/19)", Open.Kkm.Common.Enums.KkmParamType.PhonePostavschika, 24),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Тип коррекции (int)", Open.Kkm.Common.Enums.KkmParamType.CorrectionType, 25),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Основание для коррекции (bytearray)", Open.Kkm.Common.Enums.KkmParamType.OsnovanieCorrection, 26),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Наименование основания для коррекции (string)", Open.Kkm.Common.Enums.KkmParamType.OsnovanieCorrectionName, 27),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Дата совершения корректируемого расчета (datetime)", Open.Kkm.Common.Enums.KkmParamType.DateCorrectionRaschet, 28),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Номер предписания налогового органа (string)", Open.Kkm.Common.Enums.KkmParamType.NomerPredpisaniaNalogOrgana, 29),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Место расчета (str)", Open.Kkm.Common.Enums.KkmParamType.MestoRascheta, 30),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Дополнительный реквизит позиции (БСО) (str/до 256 символов)", Open.Kkm.Common.Enums.KkmParamType.DopPositionBso, 31),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Дополнительный реквизит чека (БСО) (str/до 16 символов)", Open.Kkm.Common.Enums.KkmParamType.DopCheckRequisiteBso, 32),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Единица измерения предмета расчета (str/до 16 символов)", Open.Kkm.Common.Enums.KkmParamType.EdIzmPredmetaRasch, 33),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ИНН кассира (str /12)", Open.Kkm.Common.Enums.KkmParamType.InnKassir, 34),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Предмет расчета (int)", Open.Kkm.Common.Enums.KkmParamType.PredmetRascheta, 35),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Способ расчета (int)", Open.Kkm.Common.Enums.KkmParamType.SposobRascheta, 36),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Признак агента по предмету расчета (int)", Open.Kkm.Common.Enums.KkmParamType.PriznakAgentaPredmRasch, 37),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Данные агента для позиции (STLV)", Open.Kkm.Common.Enums.KkmParamType.AgentDataPredmRasch, 38),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Данные поставщика для позиции (STLV)", Open.Kkm.Common.Enums.KkmParamType.PostavschikDataPredmRasch, 39),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Наименование  поставщика (str)", Open.Kkm.Common.Enums.KkmParamType.NamePostavschika, 40),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ИНН поставщика (str/12)", Open.Kkm.Common.Enums.KkmParamType.InnPostavschika, 41),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Покупатель/Клиент (1227) (str/256)", Open.Kkm.Common.Enums.KkmParamType.Pokupatel, 42),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("ИНН покупателя/клиента (1228) (str/12)", Open.Kkm.Common.Enums.KkmParamType.InnPokupatela, 43),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Акциз (1229) (double)", Open.Kkm.Common.Enums.KkmParamType.Akciz, 44),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Код страны происхождения товара ОКСМ (1230) (string)", Open.Kkm.Common.Enums.KkmParamType.KodStranyProishTovara, 45),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Номер таможенной декларации (1231) (string)", Open.Kkm.Common.Enums.KkmParamType.NomerTamojDeclaration, 46)});
            this.TypeImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TypeImageComboBoxEdit.Size = new System.Drawing.Size(258, 20);
            this.TypeImageComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.TypeImageComboBoxEdit.TabIndex = 4;
            // 
            // bsParam
            // 
            this.bsParam.DataSource = typeof(Open.Kkm.Base.Params.KkmParam);
            // 
            // NumberTextEdit
            // 
            this.NumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParam, "Number", true));
            this.NumberTextEdit.Location = new System.Drawing.Point(90, 60);
            this.NumberTextEdit.Name = "NumberTextEdit";
            this.NumberTextEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.NumberTextEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.NumberTextEdit.Properties.Mask.EditMask = "N0";
            this.NumberTextEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.NumberTextEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.NumberTextEdit.Properties.ReadOnly = true;
            this.NumberTextEdit.Size = new System.Drawing.Size(258, 20);
            this.NumberTextEdit.StyleController = this.dataLayoutControl1;
            this.NumberTextEdit.TabIndex = 5;
            // 
            // LongTermStoreCheckEdit
            // 
            this.LongTermStoreCheckEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParam, "LongTermStore", true));
            this.LongTermStoreCheckEdit.Location = new System.Drawing.Point(12, 132);
            this.LongTermStoreCheckEdit.Name = "LongTermStoreCheckEdit";
            this.LongTermStoreCheckEdit.Properties.Caption = "Не очищать после операции";
            this.LongTermStoreCheckEdit.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.LongTermStoreCheckEdit.Size = new System.Drawing.Size(336, 19);
            this.LongTermStoreCheckEdit.StyleController = this.dataLayoutControl1;
            this.LongTermStoreCheckEdit.TabIndex = 7;
            // 
            // GroupIdTextEdit
            // 
            this.GroupIdTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParam, "GroupId", true));
            this.GroupIdTextEdit.Location = new System.Drawing.Point(90, 108);
            this.GroupIdTextEdit.Name = "GroupIdTextEdit";
            this.GroupIdTextEdit.Size = new System.Drawing.Size(258, 20);
            this.GroupIdTextEdit.StyleController = this.dataLayoutControl1;
            this.GroupIdTextEdit.TabIndex = 8;
            // 
            // ValueTextEdit
            // 
            this.ValueTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParam, "Value", true));
            this.ValueTextEdit.Location = new System.Drawing.Point(90, 84);
            this.ValueTextEdit.Name = "ValueTextEdit";
            this.ValueTextEdit.Size = new System.Drawing.Size(258, 20);
            this.ValueTextEdit.StyleController = this.dataLayoutControl1;
            this.ValueTextEdit.TabIndex = 9;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(360, 327);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.AllowDrawBackground = false;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForType,
            this.ItemForNumber,
            this.ItemForValue,
            this.ItemForGroupId,
            this.ItemForLongTermStore,
            this.ItemForTarget});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "autoGeneratedGroup0";
            this.layoutControlGroup2.Size = new System.Drawing.Size(340, 307);
            // 
            // ItemForType
            // 
            this.ItemForType.Control = this.TypeImageComboBoxEdit;
            this.ItemForType.Location = new System.Drawing.Point(0, 24);
            this.ItemForType.Name = "ItemForType";
            this.ItemForType.Size = new System.Drawing.Size(340, 24);
            this.ItemForType.Text = "Тип параметра";
            this.ItemForType.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForNumber
            // 
            this.ItemForNumber.Control = this.NumberTextEdit;
            this.ItemForNumber.Location = new System.Drawing.Point(0, 48);
            this.ItemForNumber.Name = "ItemForNumber";
            this.ItemForNumber.Size = new System.Drawing.Size(340, 24);
            this.ItemForNumber.Text = "№";
            this.ItemForNumber.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForValue
            // 
            this.ItemForValue.Control = this.ValueTextEdit;
            this.ItemForValue.Location = new System.Drawing.Point(0, 72);
            this.ItemForValue.Name = "ItemForValue";
            this.ItemForValue.Size = new System.Drawing.Size(340, 24);
            this.ItemForValue.Text = "Значение";
            this.ItemForValue.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForGroupId
            // 
            this.ItemForGroupId.Control = this.GroupIdTextEdit;
            this.ItemForGroupId.Location = new System.Drawing.Point(0, 96);
            this.ItemForGroupId.Name = "ItemForGroupId";
            this.ItemForGroupId.Size = new System.Drawing.Size(340, 24);
            this.ItemForGroupId.Text = "ID группы";
            this.ItemForGroupId.TextSize = new System.Drawing.Size(75, 13);
            // 
            // ItemForLongTermStore
            // 
            this.ItemForLongTermStore.Control = this.LongTermStoreCheckEdit;
            this.ItemForLongTermStore.Location = new System.Drawing.Point(0, 120);
            this.ItemForLongTermStore.Name = "ItemForLongTermStore";
            this.ItemForLongTermStore.Size = new System.Drawing.Size(340, 187);
            this.ItemForLongTermStore.Text = "Не очищать после операции";
            this.ItemForLongTermStore.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForLongTermStore.TextVisible = false;
            // 
            // TargetImageComboBoxEdit
            // 
            this.TargetImageComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.bsParam, "Target", true));
            this.TargetImageComboBoxEdit.Location = new System.Drawing.Point(90, 12);
            this.TargetImageComboBoxEdit.Name = "TargetImageComboBoxEdit";
            this.TargetImageComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.TargetImageComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.TargetImageComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.TargetImageComboBoxEdit.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Общие параметры", Open.Kkm.Common.Enums.KkmParamTarget.Common, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры открытия смены", Open.Kkm.Common.Enums.KkmParamTarget.OpenSmena, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры закрытия смены", Open.Kkm.Common.Enums.KkmParamTarget.CloseSmena, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры отчета", Open.Kkm.Common.Enums.KkmParamTarget.Report, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры открытия чека", Open.Kkm.Common.Enums.KkmParamTarget.OpenCheck, 4),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры закрытия чека", Open.Kkm.Common.Enums.KkmParamTarget.CloseCheck, 5),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры позициии", Open.Kkm.Common.Enums.KkmParamTarget.Position, 6),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры печати нефискального текста", Open.Kkm.Common.Enums.KkmParamTarget.NonFiscalText, 7),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Параметры печати штрихкода", Open.Kkm.Common.Enums.KkmParamTarget.BarCode, 8)});
            this.TargetImageComboBoxEdit.Properties.UseCtrlScroll = true;
            this.TargetImageComboBoxEdit.Size = new System.Drawing.Size(258, 20);
            this.TargetImageComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.TargetImageComboBoxEdit.TabIndex = 10;
            // 
            // ItemForTarget
            // 
            this.ItemForTarget.Control = this.TargetImageComboBoxEdit;
            this.ItemForTarget.Location = new System.Drawing.Point(0, 0);
            this.ItemForTarget.Name = "ItemForTarget";
            this.ItemForTarget.Size = new System.Drawing.Size(340, 24);
            this.ItemForTarget.Text = "Назначение";
            this.ItemForTarget.TextSize = new System.Drawing.Size(75, 13);
            // 
            // KkmParamControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "KkmParamControl";
            this.Size = new System.Drawing.Size(360, 327);
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TypeImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LongTermStoreCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroupIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ValueTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForGroupId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForLongTermStore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TargetImageComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForTarget)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.ImageComboBoxEdit TypeImageComboBoxEdit;
        private System.Windows.Forms.BindingSource bsParam;
        private DevExpress.XtraEditors.TextEdit NumberTextEdit;
        private DevExpress.XtraEditors.CheckEdit LongTermStoreCheckEdit;
        private DevExpress.XtraEditors.TextEdit GroupIdTextEdit;
        private DevExpress.XtraEditors.TextEdit ValueTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem ItemForType;
        private DevExpress.XtraLayout.LayoutControlItem ItemForNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForValue;
        private DevExpress.XtraLayout.LayoutControlItem ItemForGroupId;
        private DevExpress.XtraLayout.LayoutControlItem ItemForLongTermStore;
        private DevExpress.XtraEditors.ImageComboBoxEdit TargetImageComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForTarget;
    }
}
