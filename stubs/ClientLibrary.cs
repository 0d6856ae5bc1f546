// 厂商框架 Obdalin.ClientLibrary 的替身 (stand-in for the maker's framework): 只含 MT0AA 调用的成员.
using System;
using System.Data;
using System.Windows.Forms;
using Obdalin.Applib.PubDBTool;
using Obdalin.Controls;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
	public static class ClientParam
	{
		public static ExchData SendParam;
		public static ExchData GetParam;

		public static void InitilizeParam()
		{
			SendParam = new ExchData();
			GetParam = new ExchData();
		}

		/// <summary>服务端出错时在 GetParam["ErrorMsg"] 中返回错误</summary>
		public static bool IsSuccess
		{
			get { return GetParam["ErrorMsg"] == null; }
		}
	}

	public static class Clientlib
	{
		public static DataTable ExecuteQuery(string sql)
		{
			return DBTool.Query(sql);
		}

		public static void ErrorShow(ExchData param)
		{
			MessageBox.Show(Convert.ToString(param["ErrorMsg"]), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}

	public static class Client
	{
		/// <summary>客户化生成窗体控件: 生成数据容器中每个 InputTextBox 的标题、编辑框与选择钮, 并接到容器上</summary>
		public static void WriteFormControls(Type formType, Form form)
		{
			WriteControls(form.Controls);
		}

		private static void WriteControls(Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				InputTextBox box = control as InputTextBox;
				if (box != null && box.Parent is DataContainer)
				{
					box.Build((DataContainer)box.Parent);
				}
				else
				{
					WriteControls(control.Controls);
				}
			}
		}
	}
}
