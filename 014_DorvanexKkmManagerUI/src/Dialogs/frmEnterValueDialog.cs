/*
 * A small modal dialog, built in code, with one text field and OK and Cancel buttons. The caller
 * shows it and then reads Value.
 */
using System.Windows.Forms;
using Core.Legacy.Base.Dialogs;
using DevExpress.XtraEditors;

namespace Core.Legacy.Components.Dialogs
{
	/// <summary>
	/// Диалог ввода значения
	/// </summary>
	public class frmEnterValueDialog : DialogForm
	{
		/// <summary>
		/// Value returns this editor's text whichever button closed the dialog, so the caller
		/// checks the DialogResult to tell OK from Cancel.
		/// </summary>
		private readonly TextEdit textValue = new TextEdit { Dock = DockStyle.Top, Height = 20 };
		private readonly SimpleButton btnOk = new SimpleButton { Text = "ОК", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
		private readonly SimpleButton btnCancel = new SimpleButton { Text = "Отмена", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };

		public frmEnterValueDialog()
		{
			Text = "Введите значение";
			ClientSize = new System.Drawing.Size(300, 90);
			StartPosition = FormStartPosition.CenterParent;
			Controls.AddRange(new Control[] { textValue, btnOk, btnCancel });
			// Enter presses OK and Esc presses Cancel. Each button's DialogResult becomes the
			// form's result and closes it.
			AcceptButton = btnOk;
			CancelButton = btnCancel;
			// Enter подтверждает значение, а не переходит к следующему полю
			EnterAsTAB = false;
		}

		/// <summary>
		/// Введенное значение
		/// </summary>
		public string Value => textValue.Text;
	}
}
