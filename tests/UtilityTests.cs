/*
 * Tests helper libraries the kkm parts use: the option wrapper from a reflection call, count-based
 * matching over a lazy sequence, number conversion, string and enum helpers, the DataTable upsert
 * by key, and the portable settings provider. Each test builds its own input and asserts on the
 * results. Only the settings test shares state, through the static Dir of the nested provider,
 * which must be set before any TestSettings is created.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using Garvanix.Addins;
using Garvanix.Extensions;
using Garvanix.Idioms.OptionalValues;
using Garvanix.Idioms.PatternMatching;
using JalviRa.Classes;
using JalviRa.Converter;
using JalviRa.EmptyCheck;
using JalviRa.Helpers;
using Open.Kkm.Common.Enums;
using Xunit;

namespace KkmManager.Tests
{
	public class UtilityTests
	{
		[Fact]
		public void SafeDoWithType_gives_Some_or_None_and_None_has_no_value()
		{
			// The delegate's result comes back wrapped; a thrown exception gives an empty option,
			// and reading its Value throws.
			Assert.Equal(5, ReflectionAddins.SafeDoWithType(typeof(int), t => 5).Value);
			var none = ReflectionAddins.SafeDoWithType<int>(typeof(int), t => throw new FileNotFoundException());
			Assert.False(none.HasValue);
			Assert.Throws<OptionHasNoValueException>(() => none.Value);
		}

		[Fact]
		public void MatchCount_reads_a_lazy_sequence_once()
		{
			var reads = 0;
			// reads counts element reads, so three reads for three elements show the source was
			// enumerated once across all branches.
			var source = Enumerable.Range(1, 3).Select(x => { reads++; return x; });
			// Range 1..3 has three elements, so the Const(3) branch matches and sums 1+2+3=6.
			var result = source.MatchCount().As<string>()
				.Empty().Select(_ => "пусто")
				.Single().Select(x => "один")
				.Const(3).Select(s => "три:" + s.Sum())
				.NoElse();
			Assert.Equal("три:6", result);
			Assert.Equal(3, reads);
		}

		[Fact]
		public void Converter_reads_numbers_with_comma_or_point_and_empty_check_uses_it()
		{
			Assert.Equal(12.5, ConverterHelper.Convert<double>("12,5"));
			Assert.Equal(12.5, ConverterHelper.Convert<double>("12.5"));
			Assert.True(((object)0.0).IsEmptyValue());
		}

		[Fact]
		public void String_and_enum_helpers_used_by_the_kkm_parts()
		{
			Assert.Equal("Штрих-М", KkmType.ShtrihM.DescriptionAttr());
			Assert.Equal(1.5, ((object)1.5m).To<double>());
			// The binary double for 2.675 lies just below it, yet 2.68 is expected.
			Assert.Equal(2.68, 2.675.Round(2));
			Assert.Equal(new[] { "a", "b" }, new[] { "a", "b" }.MakeLines().GetLines());
			// With a limit of two parts, the rest of the string stays whole in the last part.
			Assert.Equal(new[] { "1", "2,3" }, "1,2,3".Split(",", 2));
			// "ab cde" is six characters, wider than 5, so it breaks at the space.
			Assert.Equal(new[] { "ab", "cde" }, "ab cde".WrapByWordsToLines(5));
		}

		// Строка по ключу находится и после того, как строки таблицы удалили или переставили между вызовами,
		// и в таблице без первичного ключа, где уже есть строки
		[Fact]
		public void InsertOrUpdateRow_finds_the_row_by_its_key_after_the_table_changed()
		{
			var table = new DataTable();
			table.Columns.Add("Code", typeof(int));
			table.Columns.Add("Name", typeof(string));
			table.Rows.Add(1, "а");
			table.Rows.Add(2, "б");
			var row = table.NewRow();
			row["Code"] = 3;
			table.InsertOrUpdateRow(ref row, true, "Code");
			// Removing a row shifts row positions, so the next call must find code 3 by its value,
			// not by a stored index.
			table.Rows.RemoveAt(0);
			row = table.NewRow();
			row["Code"] = 3;
			row["Name"] = "в";
			table.InsertOrUpdateRow(ref row, true, "Code");
			// Rows are re-added in a new order in a table without a primary key; the update must
			// change "б" to "г" in place.
			table.Rows.Clear();
			table.Rows.Add(3, "в");
			table.Rows.Add(2, "б");
			row = table.NewRow();
			row["Code"] = 2;
			row["Name"] = "г";
			table.InsertOrUpdateRow(ref row, true, "Code");
			Assert.Equal(new[] { "3в", "2г" }, table.Rows.Cast<DataRow>().Select(x => x["Code"] + "" + x["Name"]));
		}

		[Fact]
		public void Setting_saved_through_PortableSettingsProvider_is_read_by_a_new_instance()
		{
			// A fresh GUID folder keeps runs apart.
			TempSettingsProvider.Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			var settings = new TestSettings();
			Assert.False(settings.Flag);
			settings.Flag = true;
			settings.Text = "<профили/>";
			settings.Save();

			var reread = new TestSettings();
			Assert.True(reread.Flag);
			Assert.Equal("<профили/>", reread.Text);
			Directory.Delete(TempSettingsProvider.Dir, true);
		}

		public class TempSettingsProvider : PortableSettingsProvider
		{
			/// <summary>
			/// Static because the settings system creates the provider itself from the attribute's
			/// type, so no path can be passed in.
			/// </summary>
			public static string Dir;

			public override string GetAppSettingsPath()
			{
				return Dir;
			}
		}

		public class TestSettings : ApplicationSettingsBase
		{
			/// <summary>
			/// The "False" default is what the first assert in the settings test sees on an empty
			/// folder.
			/// </summary>
			[UserScopedSetting, SettingsProvider(typeof(TempSettingsProvider)), DefaultSettingValue("False")]
			public bool Flag
			{
				get { return (bool)this["Flag"]; }
				set { this["Flag"] = value; }
			}

			[UserScopedSetting, SettingsProvider(typeof(TempSettingsProvider)), DefaultSettingValue("")]
			public string Text
			{
				get { return (string)this["Text"]; }
				set { this["Text"] = value; }
			}
		}
	}
}
