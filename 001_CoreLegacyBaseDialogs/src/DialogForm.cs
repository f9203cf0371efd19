/*
 * Provides a base modal dialog that picks its own owner window, so a new dialog opens above
 * whatever is already on screen. A static stack shared by all instances records the dialogs
 * currently shown through ShowDialogTopMost. The innermost one becomes the owner of the next, and
 * the static MainWindow is the fallback. Static DialogShown and DialogHidden events bracket each
 * modal show. When EnterAsTAB is set, Enter moves focus like Tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;



namespace Core.Legacy.Base.Dialogs
{
    public class DialogForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Событие вызывается при любом отображении модального окна.
        /// </summary>
        public static event Action DialogShown;

        public static event Action DialogHidden;


        protected HelpProvider helpProviderEditReport;
        /// <summary>
        /// Shared by every instance; the top is the innermost dialog still open through
        /// ShowDialogTopMost.
        /// </summary>
        private static Stack<Form> _formStack = new Stack<Form>();


        public bool EnterAsTAB { get; set; }

        public DialogForm()
        {
            this.InitializeComponent();
            this.helpProviderEditReport = new HelpProvider();
            this.ShowIcon = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            // Enter-as-Tab is on by default; derived dialogs can turn it off.
            this.EnterAsTAB = true;
            this.KeyPreview = true;
        }

        /// <summary>
        /// Показывает форму модально, но как AlwaysOnTop, чтобы окно диалога появилось перед открытой формой.
        /// Также добавляет форму на верх стека окон.
        /// </summary>
        public DialogResult ShowDialogTopMost()
        {
            try
            {
                // Owner order: the innermost open dialog first, then the main window's active MDI
                // child when it is an MDI container, then the main window itself.
                var topForm = DialogForm.TopmostDialog;
                if (topForm == null)
                {
                    if (MainWindow != null && MainWindow.IsMdiContainer)
                        topForm = MainWindow.ActiveMdiChild;

                    if (topForm == null)
                        topForm = MainWindow;
                }
                // A disposed form cannot own a dialog, so the dialog is then shown without an
                // explicit owner.
                if (topForm != null && topForm.IsDisposed)
                    topForm = null;

                // Pushed before showing, so any dialog opened from inside this one finds it as
                // TopmostDialog and uses it as owner.
                _formStack.Push(this);

                if (DialogForm.DialogShown != null)
                    DialogForm.DialogShown();

                var ret = base.ShowDialog(topForm);

                // Raised only when ShowDialog returns normally; if it throws, only the pop in
                // finally runs.
                if (DialogForm.DialogHidden != null)
                    DialogForm.DialogHidden();

                return ret;
            }
            finally
            {
                _formStack.Pop();
            }
        }


        /// <summary>
        /// Главное окно, для последующего отображения диалогов TopMost поверх всего.
        /// </summary>
        public static Form MainWindow { get; set; }
        
        public static Form TopmostDialog
        {
            get
            {
                return _formStack.Count > 0 ? _formStack.Peek() : null;
            }
        }


        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (EnterAsTAB)
            {
                if (keyData == Keys.Return)
                {
                    // Tab is queued in every case. On buttons, Enter also goes on to base
                    // processing so it is not swallowed. On other controls, returning true
                    // consumes Enter so the editor never receives it.
                    SendKeys.Send("{TAB}");
                    if (ActiveControl is Button || ActiveControl is DevExpress.XtraEditors.SimpleButton || ActiveControl is DevExpress.XtraEditors.ButtonEdit )
                        return base.ProcessCmdKey(ref msg, keyData);
                    else
                        return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "DialogForm";
            this.FormClosed += DialogForm_FormClosed;
            this.ResumeLayout(false);
        }

        private void DialogForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears cached type descriptions for the form's assembly each time a dialog closes.
            TypeDescriptor.Refresh(this.GetType().Assembly);
        }
    }
}
