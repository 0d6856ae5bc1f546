using System;
using System.Collections;
using Obdalin.Applib.PubDBTool;
using Obdalin.Framework;

namespace Obdalin.Applib.APMT0A
{
	/// <summary>MT0A 模块的服务端逻辑, 直接连数据库</summary>
	public class AppProxy
	{
		/// <summary>该年月、仓库的清单中尚未盘点的行</summary>
		public ExchData CheckMt(ExchData param)
		{
			return ListLines(param, "mt_chkqty", "mt_chkqty is null");
		}

		/// <summary>结转: 冻结仓库的账面库存按所选库位、零件、车型、供应商写入盘点清单 mesmt20h, 已在清单者跳过</summary>
		public ExchData CreateMtList(ExchData param, ArrayList arrmt_area, ArrayList arrel_no)
		{
			ExchData result = new ExchData();
			try
			{
				ExchData row = (ExchData)param["MT0AA"];
				string whno = row["mt_whnol"].ToString();
				// True only when this warehouse has a mespb16h row with mt_freeze='Y'. Otherwise
				// it returns at once and nothing is written.
				result["CreateMtList"] = DBTool.Query("select 1 from mespb16h where mt_whno=@p0 and mt_freeze='Y'", whno).Rows.Count > 0;
				if (!(bool)result["CreateMtList"]) return result;
				ArrayList parts = new ArrayList();
				foreach (object el_no in arrel_no)
				{
					// Blank entries are dropped, so "A1,,B2" gives ["A1","B2"]. An empty list
					// means no part filter, since cardinality is 0.
					if (el_no.ToString().Trim() != "") parts.Add(el_no.ToString().Trim());
				}
				// "not exists" makes a rerun skip any line already listed for this year-month and
				// key, so listqty counts only new rows. An empty area array or an empty @p6/@p7
				// lifts that filter.
				result["listqty"] = DBTool.Execute(@"insert into mesmt20h (w_ym,w_sort,mt_whno,mt_area,el_no,su_no,mt_qty,mt_cardqty)
					select @p1,@p2,s.mt_whno,s.mt_area,s.el_no,s.su_no,s.mt_qty,@p3 from mesmt10h s
					where s.mt_whno=@p0 and (cardinality(@p4)=0 or s.mt_area=any(@p4)) and (cardinality(@p5)=0 or s.el_no=any(@p5))
					and (@p6='' or s.el_no in (select el_no from mesel00h where model_no=@p6)) and (@p7='' or s.su_no=@p7)
					and not exists (select 1 from mesmt20h l where l.w_ym=@p1 and l.mt_whno=s.mt_whno and l.mt_area=s.mt_area and l.el_no=s.el_no and l.su_no=s.su_no)",
					whno, row["w_ym"].ToString(), row["w_sort"].ToString(), Convert.ToDecimal(row["mt_cardqty"]),
					(string[])arrmt_area.ToArray(typeof(string)), (string[])parts.ToArray(typeof(string)), row["el_noh"].ToString(), row["su_no"].ToString());
			}
			catch (Exception ex)
			{
				// Errors come back in ErrorMsg instead of being thrown, and callers check that
				// key.
				result["ErrorMsg"] = ex.Message;
			}
			return result;
		}

		/// <summary>该年月、仓库的空白盘点清单: 各行的盘点数留空</summary>
		public ExchData CreateMtListBlank(ExchData param)
		{
			return ListLines(param, "null::numeric mt_chkqty", "true");
		}

		/// <summary>盘点数与账面不符的行, mt_diff 为差异</summary>
		public ExchData CreateMtdiff(ExchData param)
		{
			// Worked example: counted 8 against book 10 gives mt_diff -2. Rows with a null count
			// drop out, because null <> mt_qty is not true.
			return ListLines(param, "mt_chkqty,mt_chkqty-mt_qty mt_diff", "mt_chkqty<>mt_qty");
		}

		/// <summary>
		/// counted fills the columns between mt_qty and mt_cardqty. where is spliced into the SQL
		/// text after the year-month and warehouse filters.
		/// </summary>
		private ExchData ListLines(ExchData param, string counted, string where)
		{
			ExchData result = new ExchData();
			try
			{
				ExchData row = (ExchData)param["MT0AA"];
				result["mesmt20h"] = DBTool.Query("select w_ym,w_sort,mt_whno,mt_area,el_no,su_no,mt_qty," + counted + ",mt_cardqty from mesmt20h where w_ym=@p0 and mt_whno=@p1 and "
					+ where + " order by mt_area,el_no,su_no", row["w_ym"].ToString(), row["mt_whnol"].ToString());
			}
			catch (Exception ex)
			{
				result["ErrorMsg"] = ex.Message;
			}
			return result;
		}
	}
}
