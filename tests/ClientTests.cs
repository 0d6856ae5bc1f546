/*
 * Calls the MT0AClient list methods directly, without the form. The constructor clears month
 * 209801 and builds a parameter holding one ExchData row under the key MT0AA. It then creates the
 * count list with CreateMtList and sets counted quantities on two lines by SQL. Each test turns a
 * returned table into lines of area, element, supplier and one chosen column for comparison.
 */
using System.Collections;
using System.Data;
using System.Linq;
using Obdalin.Applib.PubDBTool;
using Obdalin.Forms;
using Obdalin.Framework;
using Xunit;

namespace MT0AA.Tests
{
	public class ClientTests
	{
		private ExchData param = new ExchData();

		public ClientTests()
		{
			DBTool.Execute("delete from mesmt20h where w_ym='209801'");
			ExchData row = new ExchData();
			row["w_ym"] = "209801";
			row["w_sort"] = "1";
			row["mt_whnol"] = "W1";
			row["el_noh"] = "";
			row["su_no"] = "";
			row["mt_cardqty"] = "1";
			param["MT0AA"] = row;
			Assert.True(MT0AClient.Instance.CreateMtList(param, new ArrayList(), new ArrayList { "" }));
			// A01 A S1 gets 10 and A02 B S1 gets 18; the other lines keep mt_chkqty empty.
			DBTool.Execute("update mesmt20h set mt_chkqty = case el_no when 'A' then 10 else 18 end where w_ym='209801' and (mt_area, el_no, su_no) in (('A01', 'A', 'S1'), ('A02', 'B', 'S1'))");
		}

		private static string[] Lines(ExchTable table, string column)
		{
			// An empty column holds DBNull, which joins as an empty string; hence the trailing
			// space in the expected lines.
			return table.Rows.Cast<DataRow>().Select(row => row["mt_area"] + " " + row["el_no"] + " " + row["su_no"] + " " + row[column]).ToArray();
		}

		[Fact]
		public void CheckMtReturnsLinesNotYetCounted()
		{
			Assert.Equal(new[] { "A01 B S2 ", "A01 C S1 ", "A02 D S1 ", "A03 A S1 " }, Lines(MT0AClient.Instance.CheckMt(param), "mt_chkqty"));
		}

		[Fact]
		public void CreateMtListBlankReturnsAllLinesWithCountBlank()
		{
			// All six lines come back with mt_chkqty empty, even the two counted in the
			// constructor.
			Assert.Equal(new[] { "A01 A S1 ", "A01 B S2 ", "A01 C S1 ", "A02 B S1 ", "A02 D S1 ", "A03 A S1 " }, Lines(MT0AClient.Instance.CreateMtListBlank(param), "mt_chkqty"));
		}

		[Fact]
		public void CreateMtDiffReturnsCountedLinesDifferingFromBook()
		{
			// Only A02 B S1 is listed, with mt_diff -2. A01 A S1, also counted, and the uncounted
			// lines are left out.
			Assert.Equal(new[] { "A02 B S1 -2" }, Lines(MT0AClient.Instance.CreateMtDiff(param), "mt_diff"));
		}
	}
}
