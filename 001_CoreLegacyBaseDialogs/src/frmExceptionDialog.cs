/*
 * Shows an exception to the user as a modal error dialog. The message appears on one tab and the
 * full exception details on another, together with host name, user name, program version, build
 * time and the current time. InitFromService stores the version and build time statically for
 * every later dialog; it has to run before a dialog is constructed, because the constructor copies
 * them into labels. ShowException fills both memos and builds a plain-text report, then shows the
 * form through ShowDialogTopMost. The save button writes that report to a file the user picks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

using DevExpress.Data.Helpers;
using DevExpress.XtraTab;

using Garvanix.Extensions;

using JalviRa.Helpers;



namespace Core.Legacy.Base.Dialogs
{
    public class frmExceptionDialog : DialogForm
    {
        private XtraTabControl xtraTabControl1;
        private XtraTabPage pageInfo;
        private DevExpress.XtraEditors.LabelControl labelUserName;
        private DevExpress.XtraEditors.LabelControl labelHostName;
        private DevExpress.XtraEditors.LabelControl labelDateNow;
        private DevExpress.XtraEditors.LabelControl labelVersion;
        private DevExpress.XtraEditors.MemoEdit memoInfo;
        private PictureBox pictureBox1;
        private XtraTabPage pageTechInfo;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnSaveToFile;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.MemoEdit memoDetailInfo;

        private IContainer components = null;

        /// <summary>
        /// Stays empty, with BuildDateTime at DateTime.MinValue, until InitFromService is called.
        /// </summary>
        private static string Version { get; set; } = "";

        private string ExceptionText { get; set; }

        private static DateTime BuildDateTime { get; set; }


        public frmExceptionDialog()
		{
			InitializeComponent();

            // Labels are filled once, at construction, so the shown date is when the dialog was
            // created; ShowException reuses these texts in the saved report.
            labelHostName.Text = "Компьютер: " + Dns.GetHostName();
            labelVersion.Text = string.Format("Версия программы:  {0} от {1:dd.MM.yyyy HH:mm}", Version, BuildDateTime);
            labelUserName.Text = "Пользователь: " + Environment.UserName;
            labelDateNow.Text = string.Format("Дата:  {0:dd.MM.yyyy HH:mm:ss}", DateTime.Now);
            
		}


        public void ShowException(Exception ex)
        {
            ShowException("", ex);
        }

        public static void InitFromService(DateTime iBuildDateTime, string iVersion)
        {
            BuildDateTime = iBuildDateTime;
            Version = iVersion;
        }



        public void ShowException(string iDescription, Exception ex)
        {
            // Only null gives an empty prefix. ShowException(ex) passes "", which becomes "\r\n",
            // and ("\r\n" + " " + message).Trim() leaves just the message.
            string description = iDescription != null ? iDescription + "\r\n" : "";
            string fullExceptionInfo = ExceptionHelper.GetFullInfo(ex);

            // Appends rather than replaces, so a second call on the same instance adds to the
            // earlier text.
            memoInfo.Text += (description + " " + ex.Message).Trim();
            memoDetailInfo.Text = fullExceptionInfo.Trim();
            // Kept separately from the memos, because this text, not what is on screen, is what
            // the save button writes.
            ExceptionText = labelDateNow.Text + "\r\n" + labelVersion.Text + "\r\n" + labelHostName.Text + "\r\n" + labelUserName.Text + "\r\nТехническая информация:\r\n" + description + "\r\n" + fullExceptionInfo;

            ShowDialogTopMost();
        }


        private void btnSaveToFile_Click(object sender, EventArgs e)
        {
            // The default name carries the time down to seconds, so repeated saves suggest
            // different names.
            string fileName = "errorInfo_{0}.txt".Fmt(DateTime.Now.ToString("dd_MM_yyyy__HH_mm_ss"));

            SaveFileDialog fileDiag = new SaveFileDialog
            {
                AddExtension = true,
                DefaultExt = "txt",
                FileName = fileName,
                Filter = "Текстовые файлы|*.txt|Все файлы|*.*"
            };
            // Nothing is written unless the user confirms with OK.
            if (fileDiag.ShowDialog() == DialogResult.OK)
                ExceptionText.ToFile(fileDiag.FileName);
        }

        protected override void Dispose(bool disposing)
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frmExceptionDialog));
            this.xtraTabControl1 = new XtraTabControl();
            this.pageInfo = new XtraTabPage();
            this.labelUserName = new DevExpress.XtraEditors.LabelControl();
            this.labelHostName = new DevExpress.XtraEditors.LabelControl();
            this.labelDateNow = new DevExpress.XtraEditors.LabelControl();
            this.labelVersion = new DevExpress.XtraEditors.LabelControl();
            this.memoInfo = new DevExpress.XtraEditors.MemoEdit();
            this.pictureBox1 = new PictureBox();
            this.pageTechInfo = new XtraTabPage();
            this.memoDetailInfo = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnSaveToFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1.BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.pageInfo.SuspendLayout();
            this.memoInfo.Properties.BeginInit();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.pageTechInfo.SuspendLayout();
            this.memoDetailInfo.Properties.BeginInit();
            this.panelControl1.BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.Location = new Point(0, 0);
            this.xtraTabControl1.LookAndFeel.SkinName = "Office 2010 Blue";
            this.xtraTabControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.xtraTabControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.pageInfo;
            this.xtraTabControl1.ShowHeaderFocus = DevExpress.Utils.DefaultBoolean.False;
            this.xtraTabControl1.Size = new Size(592, 391);
            this.xtraTabControl1.TabIndex = 0;
            this.xtraTabControl1.TabPages.AddRange( new XtraTabPage[2] { this.pageInfo, this.pageTechInfo });
            this.pageInfo.Appearance.PageClient.BackColor = Color.FromArgb(245, 245, 247);
            this.pageInfo.Appearance.PageClient.Options.UseBackColor = true;
            this.pageInfo.Controls.Add(this.labelUserName);
            this.pageInfo.Controls.Add(this.labelHostName);
            this.pageInfo.Controls.Add(this.labelDateNow);
            this.pageInfo.Controls.Add(this.labelVersion);
            this.pageInfo.Controls.Add(this.memoInfo);
            this.pageInfo.Controls.Add(this.pictureBox1);
            this.pageInfo.Name = "pageInfo";
            this.pageInfo.Size = new Size(588, 367);
            this.pageInfo.Text = "Общая информация";
            this.labelUserName.Location = new Point(378, 295);
            this.labelUserName.Name = "labelUserName";
            this.labelUserName.Size = new Size(76, 13);
            this.labelUserName.TabIndex = 2;
            this.labelUserName.Text = "Пользователь:";
            this.labelHostName.Location = new Point(378, 270);
            this.labelHostName.Name = "labelHostName";
            this.labelHostName.Size = new Size(62, 13);
            this.labelHostName.TabIndex = 2;
            this.labelHostName.Text = "Компьютер:";
            this.labelDateNow.Location = new Point(87, 295);
            this.labelDateNow.Name = "labelDateNow";
            this.labelDateNow.Size = new Size(30, 13);
            this.labelDateNow.TabIndex = 2;
            this.labelDateNow.Text = "Дата:";
            this.labelVersion.Location = new Point(87, 270);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(97, 13);
            this.labelVersion.TabIndex = 2;
            this.labelVersion.Text = "Версия программы:";
            this.memoInfo.EditValue = "";
            this.memoInfo.Location = new Point(87, 12);
            this.memoInfo.Name = "memoInfo";
            this.memoInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.memoInfo.Properties.ReadOnly = true;
            this.memoInfo.Size = new Size(485, 250);
            this.memoInfo.TabIndex = 1;
            this.memoInfo.UseOptimizedRendering = true;
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = (Image) componentResourceManager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(11, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(64, 64);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pageTechInfo.Controls.Add(this.memoDetailInfo);
            this.pageTechInfo.Name = "pageTechInfo";
            this.pageTechInfo.Size = new Size(588, 367);
            this.pageTechInfo.Text = "Техническая информация";
            this.memoDetailInfo.EditValue = "Исключение";
            this.memoDetailInfo.Location = new Point(3, 3);
            this.memoDetailInfo.Name = "memoDetailInfo";
            this.memoDetailInfo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.memoDetailInfo.Properties.ReadOnly = true;
            this.memoDetailInfo.Size = new Size(580, 321);
            this.memoDetailInfo.TabIndex = 2;
            this.memoDetailInfo.UseOptimizedRendering = true;
            this.panelControl1.Controls.Add(this.btnSaveToFile);
            this.panelControl1.Controls.Add(this.btnClose);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new Point(0, 352);
            this.panelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new Size(592, 39);
            this.panelControl1.TabIndex = 1;
            this.btnSaveToFile.Location = new Point(12, 5);
            this.btnSaveToFile.Name = "btnSaveToFile";
            this.btnSaveToFile.Size = new Size(124, 30);
            this.btnSaveToFile.TabIndex = 0;
            this.btnSaveToFile.Text = "Сохранить в файл";
            this.btnSaveToFile.Click += new EventHandler(this.btnSaveToFile_Click);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(448, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(127, 30);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Закрыть";
            this.AcceptButton = this.btnClose;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(592, 391);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.xtraTabControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmExceptionDialog";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Диалог ошибок";
            this.xtraTabControl1.EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.pageInfo.ResumeLayout(false);
            this.pageInfo.PerformLayout();
            this.memoInfo.Properties.EndInit();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.pageTechInfo.ResumeLayout(false);
            this.memoDetailInfo.Properties.EndInit();
            this.panelControl1.EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
