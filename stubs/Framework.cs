// 厂商框架 Obdalin.Framework 的替身 (stand-in for the maker's framework): 只含 MT0AA 调用的成员.
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Obdalin.Controls;

namespace Obdalin.Framework
{
	public enum TagDBMoveMethod { LoadRow, SaveRow }

	public enum TagSelectMode { Single, Multi }

	public enum TagDataType { Char, YM }

	/// <summary>按名称存取的交换数据</summary>
	public class ExchData : Hashtable
	{
	}

	public class ExchTable : DataTable
	{
	}

	public class BaseForm : Form
	{
		public DataContainer SelectDataConD { get; set; }

		public void Show(DockPanel dockPanel, DockState dockState)
		{
			TopLevel = false;
			FormBorderStyle = FormBorderStyle.None;
			Dock = DockStyle.Fill;
			dockPanel.Controls.Add(this);
			Show();
		}
	}

	public abstract class CallForm
	{
		public abstract void InstanceForm(Form mainForm, string formNo);

		public abstract void InstanceForm(Panel mainForm, string formNo);
	}
}
