/*
 * Client-side access to the stocktaking operations through one shared AppProxy. Each method passes
 * its ExchData to the proxy and stores the reply in ClientParam.GetParam. If ClientParam.IsSuccess
 * is then true, the method reads one named entry from that reply. Otherwise it shows the reply
 * through Clientlib.ErrorShow and returns null or false.
 */
using System.Collections;
using Obdalin.Framework;
using Obdalin.Applib.APMT0A;
using Obdalin.ClientLibrary;

namespace Obdalin.Forms
{
	public class MT0AClient
	{
		private AppProxy proxy;
		/// <summary>
		/// Created once when the type is initialized; the private constructor allows no other
		/// instance.
		/// </summary>
		public static readonly MT0AClient Instance = new MT0AClient();
		private MT0AClient()
		{
			proxy = new AppProxy();
		}

		public ExchTable CheckMt(ExchData param)
		{
			ExchTable DataA = null;
			ClientParam.GetParam = proxy.CheckMt(param);	
			if(ClientParam.IsSuccess)
			{
				// The reply must hold an ExchTable under mesmt20h, or this cast throws.
				DataA = (ExchTable)ClientParam.GetParam["mesmt20h"];
			}
			else
			{
				Clientlib.ErrorShow(ClientParam.GetParam);
			}
			return DataA;
		}


		public bool CreateMtList(ExchData param, ArrayList arrmt_area, ArrayList arrel_no)
		{
			bool flag= false;
			ClientParam.GetParam = proxy.CreateMtList(param,arrmt_area,arrel_no);
			if (ClientParam.IsSuccess)
			{
				// The entry must be a boxed bool; the unboxing cast throws for any other type,
				// including null.
				flag = (bool)ClientParam.GetParam["CreateMtList"];
			}
			else
			{
				Clientlib.ErrorShow(ClientParam.GetParam);
			}
			return flag;
		}

		public ExchTable CreateMtListBlank(ExchData param)
		{
			ExchTable DataA = null;
			ClientParam.GetParam = proxy.CreateMtListBlank(param);	
			if(ClientParam.IsSuccess)
			{
				DataA = (ExchTable)ClientParam.GetParam["mesmt20h"];
			}
			else
			{
				Clientlib.ErrorShow(ClientParam.GetParam);
			}
			return DataA;
		}

		public ExchTable CreateMtDiff(ExchData param)
		{
			ExchTable DataA = null;
			// The proxy method is spelled CreateMtdiff, with a lower-case d.
			ClientParam.GetParam = proxy.CreateMtdiff(param);	
			if(ClientParam.IsSuccess)
			{
				DataA = (ExchTable)ClientParam.GetParam["mesmt20h"];
			}
			else
			{
				Clientlib.ErrorShow(ClientParam.GetParam);
			}
			return DataA;
		}

	}
}
