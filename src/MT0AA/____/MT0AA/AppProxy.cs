using System.Collections;
using Obdalin.Framework;

namespace Obdalin.Applib.APMT0A
{
	/// <summary>MT0A 模块的服务端逻辑, 直接连数据库</summary>
	public class AppProxy
	{
		public ExchData CheckMt(ExchData param)
		{
			return NotDone();
		}

		public ExchData CreateMtList(ExchData param, ArrayList Arr, ArrayList arrel_no)
		{
			return NotDone();
		}

		public ExchData CreateMtListBlank(ExchData param)
		{
			return NotDone();
		}

		public ExchData CreateMtdiff(ExchData param)
		{
			return NotDone();
		}

		private ExchData NotDone()
		{
			ExchData result = new ExchData();
			result["ErrorMsg"] = "尚未实现";
			return result;
		}
	}
}
