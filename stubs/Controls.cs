// 厂商框架 Obdalin.Controls 的替身 (stand-in for the maker's framework): 只含 MT0AA 调用的成员.
// DockPanel 与 DockState 代替停靠库 (docking library), NuGet 上没有.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Obdalin.ClientLibrary;
using Obdalin.Framework;

namespace Obdalin.Controls
{
	public delegate void LoadBlockEventHandler(object sender, LoadBlockEventArgs e);
	public delegate void SaveRowEventHandler(object sender, SaveRowEventArgs e);
	public delegate void CheckInEventHandler(object sender, EventArgs e);
	public delegate void CheckOutEventHandler(object sender, CheckOutEventArgs e);

	public class LoadBlockEventArgs : EventArgs
	{
	}

	public class SaveRowEventArgs : EventArgs
	{
	}

	public class CheckOutEventArgs : EventArgs
	{
	}

	public class DockPanel : Panel
	{
	}

	public enum DockState { Document }

	public class FunbarRange
	{
		/// <summary>按钮开关, 第 4 位为存储</summary>
		public string Mask;

		public FunbarRange(string caption, string mask, string param3, string param4, string param5)
		{
			Mask = mask;
		}
	}

	public class FunButtons : Panel
	{
		private Label caption = new Label();
		private Button save = new Button();
		private FunbarRange range;

		public FunButtons()
		{
			caption.Dock = DockStyle.Left;
			caption.Width = 160;
			caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			save.Text = "存储";
			save.Dock = DockStyle.Left;
			save.Click += delegate { ((BaseForm)FindForm()).SelectDataConD.DBMove(TagDBMoveMethod.SaveRow); };
			Controls.Add(save);
			Controls.Add(caption);
		}

		public string Caption
		{
			get { return caption.Text; }
			set { caption.Text = value; }
		}

		public bool IsEdit { get; set; }

		public FunbarRange EditFunButton
		{
			get { return range; }
			set
			{
				range = value;
				save.Enabled = value.Mask.Length > 3 && value.Mask[3] == '1';
			}
		}
	}

	/// <summary>数据容器: 一行数据, 与其中的 InputTextBox 相连</summary>
	public class DataContainer : Panel
	{
		private DataTable table;
		private DataRow row;
		internal ArrayList Boxes = new ArrayList();

		public event LoadBlockEventHandler LoadBlock;
		public event SaveRowEventHandler SaveRow;

		public void CreateDataSource(string columns)
		{
			table = new DataTable();
			foreach (string column in columns.Split(','))
			{
				table.Columns.Add(column.Trim().Split(' ')[0], typeof(string));
			}
		}

		public void PreInsert()
		{
			row = table.NewRow();
			table.Rows.Add(row);
			ShowValues();
		}

		public object this[string column]
		{
			get { return row[column]; }
			set
			{
				row[column] = value;
				ShowValues();
			}
		}

		internal bool HasColumn(string column)
		{
			return table.Columns.Contains(column);
		}

		public ExchData PackRow()
		{
			ExchData data = new ExchData();
			foreach (DataColumn column in table.Columns)
			{
				data[column.ColumnName] = row[column];
			}
			return data;
		}

		public void DBMove(TagDBMoveMethod method)
		{
			if (method == TagDBMoveMethod.LoadRow)
			{
				if (LoadBlock != null) LoadBlock(this, new LoadBlockEventArgs());
				return;
			}
			foreach (InputTextBox box in Boxes)
			{
				string value = row[box.DataColumnName].ToString().Trim();
				string caption = box.DataCaption.Replace(" ", "").TrimEnd(':');
				if (value == "" && !box.DataAllowBlank && box.Visible && box.Enabled)
				{
					MessageBox.Show(caption + "不能为空!", "提示");
					box.Focus();
					return;
				}
				DateTime month;
				if (value != "" && box.DataType == TagDataType.YM && !DateTime.TryParseExact(value, "yyyyMM", CultureInfo.InvariantCulture, DateTimeStyles.None, out month))
				{
					MessageBox.Show(caption + "须为年月 yyyyMM!", "提示");
					box.Focus();
					return;
				}
			}
			if (SaveRow != null) SaveRow(this, new SaveRowEventArgs());
		}

		private void ShowValues()
		{
			foreach (InputTextBox box in Boxes)
			{
				box.ShowValue(row);
			}
		}
	}

	/// <summary>输入框: 标题、编辑框、说明栏 (DisplayColumnName) 与选择钮 (WinSelectSource)</summary>
	public class InputTextBox : UserControl
	{
		private DataContainer container;
		private TextBox edit;
		private Label display = new Label();

		public event CheckInEventHandler CheckIn;
		public event CheckOutEventHandler CheckOut;

		public string DataCaption { get; set; }
		public string DataColumnName { get; set; }
		public string DisplayColumnName { get; set; }
		public string DataText { get; set; }
		public bool DataAllowBlank { get; set; }
		public TagDataType DataType { get; set; }
		public TagSelectMode SelectMode { get; set; }
		public NumberFormatInfo FormatInt { get; set; }
		public NumberFormatInfo FormatNumber { get; set; }
		public string FormatValue { get; set; }
		public string Expression { get; set; }
		public string WinColumnWidth { get; set; }
		public string WinOrderKey { get; set; }
		public string WinSelectKey { get; set; }
		public string WinSelectSource { get; set; }
		public string WinSelectVal { get; set; }
		public string WinTitle { get; set; }

		/// <summary>由 Client.WriteFormControls 生成各部分并接到数据容器</summary>
		internal void Build(DataContainer dataContainer)
		{
			container = dataContainer;
			container.Boxes.Add(this);
			edit = new TextBox();
			edit.Dock = DockStyle.Fill;
			edit.TextChanged += delegate { container[DataColumnName] = edit.Text; };
			edit.Leave += delegate
			{
				if (!edit.Modified) return;
				edit.Modified = false;
				if (CheckOut != null) CheckOut(this, new CheckOutEventArgs());
			};
			Controls.Add(edit);
			if (!string.IsNullOrEmpty(DisplayColumnName))
			{
				display.Dock = DockStyle.Right;
				display.Width = Width / 3;
				display.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				Controls.Add(display);
			}
			if (!string.IsNullOrEmpty(WinSelectSource))
			{
				Button pick = new Button();
				pick.Text = "…";
				pick.Dock = DockStyle.Right;
				pick.Width = 24;
				pick.Click += delegate { Pick(); };
				Controls.Add(pick);
			}
			Label caption = new Label();
			caption.Text = DataCaption;
			caption.Dock = DockStyle.Left;
			caption.Width = 66;
			caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			Controls.Add(caption);
			Enter += delegate { if (CheckIn != null) CheckIn(this, EventArgs.Empty); };
		}

		internal void ShowValue(DataRow row)
		{
			string value = row[DataColumnName].ToString();
			if (edit.Text != value) edit.Text = value;
			if (container.HasColumn(DisplayColumnName ?? "")) display.Text = row[DisplayColumnName].ToString();
		}

		public new bool Focus()
		{
			return edit.Focus();
		}

		/// <summary>选择窗: 按 WinOrderKey 排序列出 WinSelectSource; 所选行的首列填入本栏, 同名列填入容器</summary>
		private void Pick()
		{
			DataTable table = Clientlib.ExecuteQuery(WinSelectSource + " order by " + WinOrderKey);
			string[] titles = (WinTitle ?? "").Split(',');
			string[] widths = (WinColumnWidth ?? "").Split(',');
			ListView list = new ListView();
			list.View = View.Details;
			list.FullRowSelect = true;
			list.MultiSelect = false;
			list.Dock = DockStyle.Fill;
			for (int i = 0; i < table.Columns.Count; i++)
			{
				int width;
				list.Columns.Add(i < titles.Length ? titles[i] : table.Columns[i].ColumnName, i < widths.Length && int.TryParse(widths[i], out width) ? width : 100);
			}
			foreach (DataRow row in table.Rows)
			{
				list.Items.Add(new ListViewItem(Array.ConvertAll(row.ItemArray, Convert.ToString)));
			}
			Button ok = new Button();
			ok.Text = "确定";
			ok.Dock = DockStyle.Bottom;
			ok.DialogResult = DialogResult.OK;
			list.DoubleClick += delegate { ok.PerformClick(); };
			Form form = new Form();
			form.Text = DataCaption;
			form.Size = new System.Drawing.Size(480, 360);
			form.StartPosition = FormStartPosition.CenterParent;
			form.AcceptButton = ok;
			form.Controls.Add(list);
			form.Controls.Add(ok);
			if (list.Items.Count > 0) list.Items[0].Selected = true;
			if (form.ShowDialog(FindForm()) != DialogResult.OK || list.SelectedIndices.Count == 0) return;
			DataRow picked = table.Rows[list.SelectedIndices[0]];
			edit.Text = picked[0].ToString();
			foreach (DataColumn column in table.Columns)
			{
				if (container.HasColumn(column.ColumnName)) container[column.ColumnName] = picked[column];
			}
			if (CheckOut != null) CheckOut(this, new CheckOutEventArgs());
		}
	}
}
