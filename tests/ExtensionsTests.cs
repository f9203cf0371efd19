/*
 * Tests grid and ribbon extension helpers. A GridView is exported to a TXT file through its export
 * submenu, with the save dialog answered by UiTestHelpers.Answering. Ribbon links and groups with
 * no visible content are hidden. Results are read from the written file and from the ribbon cast
 * to a ToolStrip.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Legacy.Extensions.Win.Grid;
using DevExpress.Legacy.Extensions.Win.Menu;
using DevExpress.Legacy.Extensions.Win.Navigation;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace KkmManager.Tests
{
	/// <summary>
	/// In the shared WinForms collection, so it does not run in parallel with the other window
	/// tests.
	/// </summary>
	[Collection("WinForms")]
	public class ExtensionsTests
	{
		static IEnumerable<Control> All(Control parent) =>
			parent.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

		[Fact]
		public void Grid_export_to_TXT_writes_the_shown_columns_and_rows_to_the_chosen_file()
		{
			var target = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid() + ".txt");
			var table = new DataTable();
			table.Columns.Add("Name");
			table.Columns.Add("Price", typeof(decimal));
			table.Columns.Add("Code");
			table.Rows.Add("Хлеб", 45.5m, "001");
			table.Rows.Add("Молоко", 80m, "002");
			using (var form = new Form())
			{
				var view = new GridView();
				var grid = new GridControl { Dock = DockStyle.Fill, MainView = view };
				view.Columns.AddRange(new[] { new GridColumn { FieldName = "Name", Caption = "Товар", VisibleIndex = 0 },
					new GridColumn { FieldName = "Price", Caption = "Цена", VisibleIndex = 1 }, new GridColumn { FieldName = "Code" } });
				// Format "0" rounds 45.5 to 46 in the exported text, as the expected line shows.
				view.Columns["Price"].DisplayFormat.FormatString = "0";
				grid.DataSource = table;
				form.Controls.Add(grid);
				form.Show();
				var export = view.GetExportSubMenu().Items.Single(x => x.Caption == "Экспорт в TXT");

				UiTestHelpers.Answering(export.OnClick, dialog =>
				{
					// The file name box is the dialog's editable combo box (DropDown style), not
					// the file-type list.
					All(dialog).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = target;
					dialog.AcceptButton.PerformClick();
				});
			}
			var saved = File.ReadAllLines(target);
			File.Delete(target);
			// Column captions form the header line, and cells are tab-separated.
			Assert.Equal(new[] { "Товар\tЦена", "Хлеб\t46", "Молоко\t80" }, saved);
		}

		[Fact]
		public void Ribbon_and_submenu_leave_out_the_links_and_groups_that_004_hides()
		{
			using (var form = new Form())
			{
				var ribbon = new RibbonControl();
				var page = new RibbonPage();
				var groupShown = new RibbonPageGroup();
				var groupEmpty = new RibbonPageGroup();
				var shift = new BarStaticItem { Caption = "Смена 5" };
				// A caption of a single space counts as no content, so its link is hidden and
				// groupEmpty is left with nothing visible.
				var noText = new BarStaticItem { Caption = " " };
				var reports = new BarSubItem { Caption = "Отчеты" };
				groupShown.ItemLinks.Add(shift);
				groupShown.ItemLinks.Add(reports);
				groupEmpty.ItemLinks.Add(noText);
				page.Groups.AddRange(new[] { groupShown, groupEmpty });
				ribbon.Pages.AddRange(new[] { page });
				reports.ItemLinks.AddSubMenuItem("X-отчет", (s, e) => { });
				// The callback hides the "Демо-отчет" link, so the submenu shows only "X-отчет".
				reports.ItemLinks.AddSubMenuItem("Демо-отчет", (s, e) => { }, link => link.Visible = false);
				form.Controls.Add(ribbon);
				form.Show();

				RibbonHelper.ShowHideItemsByContent(shift, noText);
				ribbon.HideEmptyGroupsCheckEmptyGroups();

				// Here the ribbon is itself a ToolStrip, so its items show what survived the
				// hiding.
				var strip = ((ToolStrip)ribbon).Items.Cast<ToolStripItem>().ToList();
				Assert.Equal(new[] { "Смена 5", "Отчеты" }, strip.Select(x => x.Text));
				var menu = (ToolStripDropDownItem)strip[1];
				// The dropdown is opened so its items exist to be read, then closed.
				menu.ShowDropDown();
				Assert.Equal(new[] { "X-отчет" }, menu.DropDownItems.Cast<ToolStripItem>().Select(x => x.Text));
				menu.HideDropDown();
			}
		}
	}
}
