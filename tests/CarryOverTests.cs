/*
 * Drives the MT0AA form through its controls against the MES database. The constructor deletes
 * rows whose w_ym starts with 2099, shows the form and starts a timer. While ShowDialog or
 * MessageBox.Show blocks the test, the timer answers those modal windows: message texts go to
 * messages, pick-window rows go to picks, and row pickRow is chosen. Save fills the fields in
 * order and presses the store button. ListLines reads back what was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obdalin.Applib.PubDBTool;
using Obdalin.Controls;
using Xunit;

namespace MT0AA.Tests
{
	public class CarryOverTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test and calls Dispose after it, so no form, timer
		/// or recorded text carries over between tests.
		/// </summary>
		private Obdalin.Forms.MT0AA form = new Obdalin.Forms.MT0AA();
		private List<string> messages = new List<string>();
		private List<string> picks = new List<string>();
		/// <summary>
		/// Row the timer selects in the next pick window. Pick sets it before pressing the button,
		/// because the dialog is answered from inside ShowDialog.
		/// </summary>
		private int pickRow;
		private Timer timer = new Timer();

		public CarryOverTests()
		{
			// Removes rows from earlier runs, so ListLines and the empty checks see only what this
			// test writes.
			DBTool.Execute("delete from mesmt20h where w_ym like '2099%'");
			// 关闭模态窗: 记下消息框的文字; 记下选择窗的各行, 选第 pickRow 行
			timer.Interval = 50;
			timer.Tick += delegate
			{
				// ToArray takes a copy first, since closing a modal removes it from
				// Application.OpenForms during the loop.
				foreach (Form modal in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
				{
					ListView list = modal.Controls.OfType<ListView>().FirstOrDefault();
					// A modal with no ListView is taken as a message box. Its text is read by
					// reflection from a private msgbox_text field, so this only works where the
					// message box is a Form with that field.
					if (list == null)
					{
						messages.Add((string)modal.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(modal));
						modal.Close();
						continue;
					}
					picks.Add(string.Join(" ", list.Items.Cast<ListViewItem>().Select(item => item.Text)));
					// pickRow must be below the item count. Clicking the accept button, which Pick
					// sets to DialogResult.OK, makes ShowDialog return OK.
					list.Items[pickRow].Selected = true;
					modal.AcceptButton.PerformClick();
				}
			};
			timer.Start();
			form.Show();
		}

		public void Dispose()
		{
			timer.Dispose();
			form.Dispose();
		}

		private Control Box(string name)
		{
			// Searches all nested controls; Single throws when the name is missing or found twice.
			return form.Controls.Find(name, true).Single();
		}

		private void Type(string name, string text)
		{
			// Setting Text raises TextChanged, which copies the text into the container row.
			// Unlike typing, it leaves Modified false, so leaving the box raises no CheckOut.
			Box(name).Controls.OfType<TextBox>().Single().Text = text;
		}

		private void Pick(string name, int row)
		{
			pickRow = row;
			// The only Button inside the box is its pick button, which Build adds only when
			// WinSelectSource is set.
			Box(name).Controls.OfType<Button>().Single().PerformClick();
		}

		private void Save(string sort, string ym, int warehouse, string supplier)
		{
			Type("txhW_SORT", sort);
			Type("txhW_YM", ym);
			// The warehouse is picked before the area checks because, as the pick test shows,
			// picking it fills checkmt_area.
			Pick("txhMT_WHNOL", warehouse);
			CheckedListBox areas = (CheckedListBox)Box("checkmt_area");
			// Checks at most the first two areas, so a shorter list does not throw.
			for (int i = 0; i < areas.Items.Count && i < 2; i++)
			{
				areas.SetItemChecked(i, true);
			}
			Box("txtEl_No").Text = "A,B";
			Type("inputTextBox1", "M1");
			Type("inputTextBox4", supplier);
			// FunButtons holds one Button, the store button. Its click runs DBMove(SaveRow), which
			// checks the boxes and only then raises SaveRow.
			form.Controls.OfType<FunButtons>().Single().Controls.OfType<Button>().Single().PerformClick();
		}

		private string[] ListLines()
		{
			// Each row becomes area, element, supplier and quantity joined together: A01, A, S1
			// and 10 give A01AS110. order by 1 sorts on that string.
			return DBTool.Query("select mt_area||el_no||su_no||mt_qty from mesmt20h where w_ym like '2099%' order by 1").Rows.Cast<System.Data.DataRow>().Select(row => row[0].ToString()).ToArray();
		}

		[Fact]
		public void PickWindowsFillFieldsPlantNarrowsWarehousesWarehouseFillsLocations()
		{
			// Row 0 of the plant window is picked, and its rows are recorded as P1 P2. The picked
			// row fills mt_whnoh and, through a column of the same name, r_mt_whnoh.
			Pick("inputTextBox3", 0);
			Assert.Equal("P1 P2", picks[0]);
			Assert.Equal("P1", form.SelectDataConD["mt_whnoh"]);
			Assert.Equal("一厂", form.SelectDataConD["r_mt_whnoh"]);
			// After the warehouse pick, the area list holds three locations and focus has moved on
			// to inputTextBox1.
			Pick("txhMT_WHNOL", 0);
			Assert.Equal("W1 W2", picks[1]);
			Assert.Equal("W1", form.SelectDataConD["mt_whnol"]);
			Assert.Equal(new[] { "A01", "A02", "A03" }, ((CheckedListBox)Box("checkmt_area")).Items.Cast<string>());
			Assert.True(Box("inputTextBox1").Controls.OfType<TextBox>().Single().Focused);
		}

		[Fact]
		public void SaveCarriesMatchingStockOverOnce()
		{
			// The first save writes two lines. A second save with the same sort, month and
			// warehouse adds none, yet both saves show the completion message.
			Save("1", "209901", 0, "S1");
			Assert.Equal(new[] { "A01AS110", "A02BS120" }, ListLines());
			Save("1", "209901", 0, "S1");
			Assert.Equal(2, ListLines().Length);
			Assert.Equal(2, messages.Count(message => message.Contains("完成结转盘点清单")));
		}

		/// <summary>
		/// The second warehouse is refused with the no-freeze-job message. A blank supplier and
		/// month 13 are stopped by the checks in DataContainer.DBMove. An 11-character sort reaches
		/// the database, whose error holds value too long. In every case nothing is written.
		/// </summary>
		[Theory]
		[InlineData("1", "209901", 1, "S1", "仓库没有冻结作业")]
		[InlineData("1", "209901", 0, "", "供应商不能为空!")]
		[InlineData("1", "209913", 0, "S1", "盘点年月须为年月 yyyyMM!")]
		[InlineData("12345678901", "209901", 0, "S1", "value too long")]
		public void SaveStopsWithMessage(string sort, string ym, int warehouse, string supplier, string message)
		{
			Save(sort, ym, warehouse, supplier);
			// messages[0] is the first window shown, so the expected message must come before any
			// other.
			Assert.Contains(message, messages[0]);
			Assert.DoesNotContain(messages, shown => shown.Contains("完成结转盘点清单"));
			Assert.Empty(ListLines());
		}
	}
}
