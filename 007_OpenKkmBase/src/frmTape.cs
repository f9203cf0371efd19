using System.Windows.Forms;

namespace Open.Kkm.Base {
	/// <summary>
	/// Окно виртуальной кассовой ленты
	/// </summary>
	public class frmTape : Form {
		private readonly TextBox txtTape;

		/// <summary> Файл, в который пишется лента </summary>
		public string TapeFile { get; private set; }

		public frmTape() {
			Text = "Виртуальная кассовая лента";
			Width = 480;
			Height = 640;
			txtTape = new TextBox {
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Both,
				WordWrap = false,
				Dock = DockStyle.Fill,
				Font = new System.Drawing.Font( "Courier New", 9 )
			};
			Controls.Add( txtTape );
		}

		/// <summary> Указать файл ленты (показывается в заголовке окна) </summary>
		public void SetFile( string iLogPath ) {
			TapeFile = iLogPath;
			Text = "Виртуальная кассовая лента: " + iLogPath;
		}

		/// <summary> Добавить текст в конец ленты </summary>
		public void AddToTape( string iText ) {
			txtTape.AppendText( iText );
		}

		/// <summary> Заменить содержимое ленты </summary>
		public void SetContent( string iText ) {
			txtTape.Text = iText;
		}
	}
}
