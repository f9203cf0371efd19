namespace Dorvanex.Kkm.Manager.UI.Controls
{
    partial class KkmListControl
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

        #region Windows Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            gridControlProfiles = new DevExpress.XtraGrid.GridControl();
            bsProfiles = new System.Windows.Forms.BindingSource(components);
            gridViewProfiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colKkmType = new DevExpress.XtraGrid.Columns.GridColumn();
            riComboKkmType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            colConnectionString = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsFixed = new DevExpress.XtraGrid.Columns.GridColumn();
            colIsMainProfile = new DevExpress.XtraGrid.Columns.GridColumn();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControlProfiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bsProfiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewProfiles).BeginInit();
            ((System.ComponentModel.ISupportInitialize)riComboKkmType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(gridControlProfiles);
            layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup1;
            layoutControl.Size = new System.Drawing.Size(699, 528);
            layoutControl.TabIndex = 0;
            layoutControl.Text = "layoutControl";
            // 
            // gridControlProfiles
            // 
            gridControlProfiles.DataSource = bsProfiles;
            //
            // Отключим стандартные кнопки
            //
            gridControlProfiles.EmbeddedNavigator.Buttons.Append.Visible = false;
            gridControlProfiles.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            gridControlProfiles.EmbeddedNavigator.Buttons.Edit.Visible = false;
            gridControlProfiles.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            gridControlProfiles.EmbeddedNavigator.Buttons.Remove.Visible = false;
            //
            // Добавляем на контрол свои кнопки
            //
            this.gridControlProfiles.EmbeddedNavigator.CustomButtons.AddRange(new[]
            {
                new DevExpress.XtraEditors.NavigatorCustomButton(-1, 6,
                    true, true, "Новая запись", "New"),
                new DevExpress.XtraEditors.NavigatorCustomButton(-1, 7,
                    true, true, "Удалить запись", "Remove")
            });
            this.gridControlProfiles.EmbeddedNavigator.ButtonClick
                += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(
                    this.gridControlProfiles_EmbeddedNavigator_ButtonClick);

            gridControlProfiles.Location = new System.Drawing.Point(3, 3);
            gridControlProfiles.MainView = gridViewProfiles;
            gridControlProfiles.Name = "gridControlProfiles";
            //
            // Repositories
            //
            gridControlProfiles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
                {
                    riComboKkmType
                });
            gridControlProfiles.Size = new System.Drawing.Size(693, 522);
            gridControlProfiles.TabIndex = 4;
            gridControlProfiles.UseEmbeddedNavigator = true;
            gridControlProfiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewProfiles });
            // 
            // gridViewProfiles
            // 
            bsProfiles.DataSource = typeof(Open.Kkm.Manager.ConnectionProfile);
            gridViewProfiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colName, colKkmType, colConnectionString, colIsFixed, colIsMainProfile });
            gridViewProfiles.GridControl = gridControlProfiles;
            gridViewProfiles.Name = "gridViewProfiles";
            gridViewProfiles.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            gridViewProfiles.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            gridViewProfiles.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditFormInplaceHideCurrentRow;
            gridViewProfiles.OptionsFind.AlwaysVisible = true;
            gridViewProfiles.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridViewProfiles.OptionsView.ShowGroupPanel = false;
            gridViewProfiles.OptionsView.ShowViewCaption = true;
            gridViewProfiles.ViewCaption = "Список подключенных кассовых аппаратов";
            gridViewProfiles.FocusedRowChanged += GridViewProfiles_FocusedRowChanged;
            gridViewProfiles.InvalidRowException += gridViewProfiles_InvalidRowException;
            gridViewProfiles.BeforeLeaveRow += gridViewProfiles_BeforeLeaveRow;
            gridViewProfiles.ValidateRow += gridViewProfiles_ValidateRow;
            gridViewProfiles.RowUpdated += GridViewProfiles_RowUpdated;
            // 
            // colName
            // 
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 0;
            colName.Width = 230;
            // 
            // colKkmType
            // 
            colKkmType.ColumnEdit = riComboKkmType;
            colKkmType.FieldName = "KkmType";
            colKkmType.Name = "colKkmType";
            colKkmType.Visible = true;
            colKkmType.VisibleIndex = 1;
            colKkmType.Width = 363;
            //
            // ColumnEdit riCombo
            //
            riComboKkmType.AutoHeight = false;
            riComboKkmType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
                {
                    new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
                });
            riComboKkmType.Name = "riComboKkmType";
            // 
            // colConnectionString
            // 
            colConnectionString.FieldName = "ConnectionString";
            colConnectionString.Name = "colConnectionString";
            // 
            // colIsFixed
            // 
            colIsFixed.FieldName = "IsFixed";
            colIsFixed.Name = "colIsFixed";
            // 
            // colIsMainProfile
            // 
            colIsMainProfile.FieldName = "IsMainProfile";
            colIsMainProfile.Name = "colIsMainProfile";
            colIsMainProfile.OptionsColumn.AllowSize = false;
            colIsMainProfile.OptionsColumn.FixedWidth = true;
            colIsMainProfile.Visible = true;
            colIsMainProfile.VisibleIndex = 2;
            colIsMainProfile.Width = 99;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            layoutControlGroup1.Size = new System.Drawing.Size(699, 528);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControlProfiles;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(697, 526);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // KkmListControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Name = "KkmListControl";
            Size = new System.Drawing.Size(699, 528);
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControlProfiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)bsProfiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewProfiles).EndInit();
            ((System.ComponentModel.ISupportInitialize)riComboKkmType).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraGrid.GridControl gridControlProfiles;
        private System.Windows.Forms.BindingSource bsProfiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProfiles;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colKkmType;
        private DevExpress.XtraGrid.Columns.GridColumn colConnectionString;
        private DevExpress.XtraGrid.Columns.GridColumn colIsFixed;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riComboKkmType;
        private DevExpress.XtraGrid.Columns.GridColumn colIsMainProfile;
    }
}
