/*
 * Runs a printed self-test on a BaseKkm. RunTest rejects report types that are not tests. It then
 * prints a header banner, dispatches to the KkmTests method for that type, prints a closing
 * banner, and returns the check session the test built.
 */
using Garvanix;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;
using Garvanix.Extensions;
using System;

namespace Open.Kkm.Base.Tests
{
	public class KkmTestManager
	{
		private BaseKkm Kkm { get; set; }

		public static bool IsTest(ReportType iReportType)
		{
			// This depends on enum order: every ReportType member declared at or after DebugTest
			// counts as a test.
			return iReportType >= ReportType.DebugTest;
		}

		public KkmTestManager(BaseKkm iKkm)
		{
			Kkm = iKkm;
		}

		public KkmCheckSession RunTest(ReportType iReportType)
		{
			// The check runs before anything is printed, so a non-test report type leaves no
			// output.
			if (!IsTest(iReportType))
				throw new SpanishInquisitionException("Отчет '{0}' не является тестом".Fmt(iReportType.DescriptionAttr()));

			PrintTestTitle(iReportType);
			var s = Execute(iReportType);
			PrintTestEndTitle();
			return s;
		}

		private KkmCheckSession Execute(ReportType iTestType)
		{
			switch (iTestType)
			{
				case ReportType.DebugTest:
					return KkmTests.MakeDebugTest(Kkm);
				case ReportType.SimpleCheck:
					return KkmTests.MakeSimpleCheck(Kkm);
				case ReportType.AllTaxTypes:
					return KkmTests.MakeAllTaxTypeTestCheck(Kkm);
				case ReportType.AllNalogs:
					return KkmTests.MakeNalogTestCheck(Kkm);
				case ReportType.AllSposobRashPredmetRash:
					return KkmTests.MakeAllPredmetRashcetaSposobRashTestCheck(Kkm);
				case ReportType.CustomAttributesTest:
					return KkmTests.MakeCustomAttributesTestCheck(Kkm);
				case ReportType.AllPayTypes:
					return KkmTests.MakeAllPayTypesTestCheck(Kkm);
				case ReportType.VozvratNds18_20_18118_20120:
					return KkmTests.MakeVozvratNds18_20_18118_20120(Kkm);
				case ReportType.MarkirovkaTest:
					return KkmTests.MakeMarkirovkaTest(Kkm);
				case ReportType.Test1227_1231:
					return KkmTests.MakeTest1227_1231(Kkm);
				default:
					// A test type without a case here throws only after the header banner has
					// already been printed.
					throw new ArgumentOutOfRangeException("iTestType", iTestType, null);
			}
		}

		private void PrintTestTitle(Enum iTestType)
		{
			// Three blank lines on each side set the banner apart from the surrounding printout.
			Kkm.PrintText("");
			Kkm.PrintText("");
			Kkm.PrintText("");
			Kkm.PrintText("**** " + iTestType.DescriptionAttr() + " ****");
			Kkm.PrintText("");
			Kkm.PrintText("");
			Kkm.PrintText("");
		}
		private void PrintTestEndTitle()
		{
			Kkm.PrintText("");
			Kkm.PrintText("");
			Kkm.PrintText("");
			Kkm.PrintText("**** КОНЕЦ ПЕЧАТИ ТЕСТА ****");
			Kkm.PrintText("");
			Kkm.PrintText("");
			Kkm.PrintText("");
		}
	}
}
