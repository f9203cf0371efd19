/*
 * Exercises two shared components through what they return. BatchComparer pairs two groups of
 * IMatchable objects by match key and turns the pairs into a DataTable. LogNode builds a tree of
 * levels and messages that a DevExpress virtual TreeList reads through its IVirtualTreeListData
 * callbacks. The Rows helper walks that interface the way the tree control does, so the second
 * test compares the exact rows a user would see.
 */
using System.Collections.Generic;
using System.Linq;
using Core.Legacy.Components.Api.Compare;
using Core.Legacy.Components.Api.LogNode;
using Core.Legacy.Components.Api.LogNode.ErrorReference;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Xunit;

namespace KkmManager.Tests
{
	public class ComponentsTests
	{
		/// <summary>
		/// The comparer keys each object on Serial and titles it with ToString, so two objects can
		/// share a key while showing different titles.
		/// </summary>
		class Register : IMatchable
		{
			public string Name;
			public string Serial;
			public string GetMatchKey() => Serial;
			public override string ToString() => Name;
		}

		[Fact]
		public void BatchComparer_pairs_two_groups_by_key_and_tabulates_the_matches()
		{
			// Local holds two registers with key "002". The expected result has a single "002" row
			// titled "Касса 2", so a repeated key inside one group yields one match titled by the
			// first object. "001" likewise takes the local title, not the server one.
			var local = new[] { new Register { Name = "Касса 1", Serial = "001" }, new Register { Name = "Касса 2", Serial = "002" }, new Register { Name = "Касса 2 (копия)", Serial = "002" } };
			var server = new[] { new Register { Name = "Касса 1 на сервере", Serial = "001" }, new Register { Name = "Касса 3", Serial = "003" } };
			var comparer = new BatchComparer<Register>(local, server, "Профили", "Сервер");

			var matches = comparer.GetMatches();

			Assert.Equal(new[] { "001|Касса 1|True|True|В обоих группах", "002|Касса 2|True|False|Только в 'Профили'", "003|Касса 3|False|True|Только в 'Сервер'" },
				matches.Select(x => $"{x.MatchKey}|{x.MatchObjectTitle}|{x.IsInGroup1}|{x.IsInGroup2}|{x.MatchType}"));
			// A second GetMatches call on the same comparer returns nothing, so the first result
			// must be kept and handed to GetMatchesTable.
			Assert.Empty(comparer.GetMatches());
			var table = comparer.GetMatchesTable(matches);
			Assert.Equal("Результаты сравнения", table.TableName);
			Assert.Equal(new[] { "Объект", "Ключ соответствия", "Профили", "Сервер", "Обе группы", "Тип соответствия" },
				table.Columns.Cast<System.Data.DataColumn>().Select(x => x.ColumnName));
			// Row 2 is key "003", present only on the server side, so the "both groups" cell is
			// false.
			Assert.Equal(new object[] { "Касса 3", "003", false, true, false, "Только в 'Сервер'" }, table.Rows[2].ItemArray);
		}

		// Walks the tree as the TreeList does: children of each node, then the cells of each child.
		static IEnumerable<string> Rows(TreeList.IVirtualTreeListData node, string[] fields)
		{
			var children = new VirtualTreeGetChildNodesInfo();
			node.VirtualTreeGetChildNodes(children);
			foreach (TreeList.IVirtualTreeListData child in children.Children ?? new LogNode[0])
			{
				yield return string.Join("|", fields.Select(f =>
				{
					// Each cell is asked for with a fresh column that carries only the FieldName
					// the node looks up.
					var cell = new VirtualTreeGetCellValueInfo { Column = new TreeListColumn { FieldName = f } };
					child.VirtualTreeGetCellValue(cell);
					return cell.CellData;
				}));
				// Depth-first order: a child's own rows follow it directly, which is the order the
				// expected list is written in.
				foreach (var row in Rows(child, fields))
					yield return row;
			}
		}

		[Fact]
		public void LogNode_reports_errors_drops_empty_levels_and_feeds_the_virtual_tree()
		{
			var root = LogNode.CreateRoot();
			var shift = root.AddLevel("Смена 5");
			var receipt = shift.AddLevel("Чек 12");
			receipt.AddWarning("Не указан ИНН кассира");
			receipt.AddNote("Оплата наличными", new DummyReference("100.00"));
			shift.AddLevel("Чек 13");
			root.AddLevel("Отчёты").AddLevel("X-отчёт");

			// Without an argument HasErrors ignores the warning on "Чек 12". Passing true makes it
			// count.
			Assert.False(root.HasErrors());
			Assert.True(root.HasErrors(true));
			// Drops "Чек 13" and the whole "Отчёты"/"X-отчёт" branch, which hold no messages.
			// "Смена 5" stays because "Чек 12" under it has messages.
			root.RemoveEmptySubLevels();
			// The error is added after pruning, so it is the third message of "Чек 12", and
			// HasErrors now reports it.
			var error = receipt.AddError("Касса не ответила");
			Assert.True(root.HasErrors());

			var fields = new[] { "Description", "Level", "NodeType", "Parent" };
			Assert.Equal(new[]
			{
				"Смена 5|0|Level|Root (Root) ",
				"Чек 12|1|Level|Смена 5 (Level) ",
				"Не указан ИНН кассира|2|Warning|Чек 12 (Level) ",
				"Оплата наличными|2|Note|Чек 12 (Level) ",
				"Касса не ответила|2|Error|Чек 12 (Level) ",
			}, Rows(root, fields));
			((TreeList.IVirtualTreeListData)error).VirtualTreeSetCellValue(
				new VirtualTreeSetCellValueInfo { Column = new TreeListColumn { FieldName = "Description" }, NewCellData = "Нет связи с кассой" });
			// Writing the Description cell through the tree interface changes the node itself.
			Assert.Equal("Нет связи с кассой", error.Description);
		}
	}
}
