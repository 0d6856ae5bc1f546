/*
 * Collects the criteria for creating a stocktaking list: count type, year-month, plant, warehouse,
 * model, supplier, ticked locations and comma-separated part numbers. The constructor builds the
 * controls, makes dataMT0AA the form's data container, applies client customization and then wires
 * the events. Choosing a plant narrows the warehouse lookup, and choosing a warehouse refills the
 * location checklist from mespb17h. On save, the ticked locations and the part numbers go with the
 * packed row to MT0AClient.CreateMtList, and its result decides which message is shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Obdalin.Framework;
using Obdalin.Applib;
using Obdalin.Applib.PubDBTool;
using Obdalin.ClientLibrary;
using Obdalin.Controls;
using Obdalin.Applib.APMT0A;


namespace Obdalin.Forms
{
	public class MT0AA : BaseForm
	{
		private FunButtons funButtons1;
		private DataContainer dataMT0AA;
		private InputTextBox txhMT_WHNOL;
		private InputTextBox txhW_SORT;
		private InputTextBox txhW_YM;
		private Label label2;

		private IContainer components = null;
		private InputTextBox inputTextBox1;
		private InputTextBox inputTextBox2;
		private InputTextBox inputTextBox3;
		private InputTextBox inputTextBox4;
		private Label label1;
		private InputTextBox inputTextBox5;
		/// <summary>
		/// Filled by txhMT_WHNOL_CheckOut; only the ticked entries are sent on save.
		/// </summary>
		private CheckedListBox checkmt_area;
		/// <summary>
		/// Free text that dataMT0AA_SaveRow splits on commas into part numbers.
		/// </summary>
		private TextBox txtEl_No;
		private Label label3;

		public MT0AA()
		{
			InitializeComponent();

			// 数据容器赋值
			this.SelectDataConD = dataMT0AA;

			//客户化生成窗体控件
			Client.WriteFormControls(typeof(MT0AA), this);

			// Runs after InitializeComponent because dataMT0AA only exists once the designer code
			// has created it.
			RegisterEvents();
		}

		private void RegisterEvents()
		{
			Load += new EventHandler(MT0AA_Load);
			dataMT0AA.LoadBlock +=new LoadBlockEventHandler(dataMT0AA_LoadBlock);
			dataMT0AA.SaveRow +=new SaveRowEventHandler(dataMT0AA_SaveRow);
		}

		public void MT0AA_Load(object sender, EventArgs e)
		{
			dataMT0AA.DBMove(TagDBMoveMethod.LoadRow);
		}

		private void dataMT0AA_LoadBlock(object sender, LoadBlockEventArgs e)
		{
			// Every column is declared as char, including mt_cardqty, which the save handler sets
			// to 1.
			dataMT0AA.CreateDataSource("w_sort char,r_w_sort char,w_ym char,mt_whnol char,r_mt_whnol char,mt_whnoh char,r_mt_whnoh char,el_nol char,el_noh char,mt_cardqty char,mt_area char,su_no char,r_su_no char");
			dataMT0AA.PreInsert();
		}

		private void dataMT0AA_SaveRow(object sender, SaveRowEventArgs e)
		{
			ArrayList arrmt_area = new ArrayList();
			for(int i = 0 ; i < checkmt_area.CheckedItems.Count ; i++)
			{
				arrmt_area.Add(checkmt_area.CheckedItems[i].ToString());
			}

			ArrayList arrel_no = new ArrayList();
			// Split keeps empty and space-padded pieces, so "A,,B" yields three entries (A, "" and
			// B), "A, B" yields "A" and " B", and an empty box sends one empty string.
			string[] str = txtEl_No.Text.Split(',');
			for(int i = 0 ; i < str.Length ; i++)
			{
				arrel_no.Add(str[i]);
			}

			// SendParam is reset before this form's row is packed into it under the key MT0AA.
			ClientParam.InitilizeParam();
			// Set before PackRow so that the packed row carries a card quantity of 1.
			dataMT0AA["mt_cardqty"] = 1;
			ClientParam.SendParam["MT0AA"] = dataMT0AA.PackRow();

			//完成结转
			bool SaveFlag = MT0AClient.Instance.CreateMtList(ClientParam.SendParam,arrmt_area,arrel_no);

			// False also comes back when the call failed, and MT0AClient has already shown that
			// error, so this second message then appears as well.
			if(SaveFlag)  
			{																																																			
				MessageBox.Show("          完成结转盘点清单! 确认后退出         ", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);	
			}
			else
			{
				MessageBox.Show("仓库没有冻结作业");
			}
		}

		private void inputTextBox5_CheckIn(object sender, EventArgs e)
		{
			// Restricts the location lookup to the chosen warehouse; quotes are doubled so the
			// value stays inside the literal, for example O'B becomes O''B.
			inputTextBox5.WinSelectSource = @"select mt_area from mespb17h where mt_whno='"+dataMT0AA["mt_whnol"].ToString().Replace("'", "''")+"'";
		}

		private void txhMT_WHNOL_CheckOut(object sender, CheckOutEventArgs e)
		{
			inputTextBox1.Focus();
			// Cleared first so locations and ticks from a previously chosen warehouse do not
			// remain.
			checkmt_area.Items.Clear();
			#region 修改盘点库位, 选择库区后显示对应库位
			string selectsql = @"select mt_area from mespb17h where mt_whno='"+dataMT0AA["mt_whnol"].ToString().Replace("'", "''")+"'";
			DataTable selectTable = Clientlib.ExecuteQuery(selectsql);
			foreach(DataRow row in selectTable.Rows)
			{
				string mt_area = row["mt_area"].ToString();
				checkmt_area.Items.Add(mt_area);
			}
			#endregion
		}

		private void inputTextBox3_CheckOut(object sender, CheckOutEventArgs e)
		{
			// The plant choice limits the warehouse lookup to the rows of mespb16h whose wa_no
			// equals that plant.
			txhMT_WHNOL.WinSelectSource= @"select mt_whno,mt_remk  r_mt_whnol  from mespb16h where wa_no='"+dataMT0AA["mt_whnoh"].ToString().Replace("'", "''")+"'";
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MT0AA));
			this.funButtons1 = new Obdalin.Controls.FunButtons();
			this.dataMT0AA = new Obdalin.Controls.DataContainer();
			this.txtEl_No = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.checkmt_area = new System.Windows.Forms.CheckedListBox();
			this.inputTextBox4 = new Obdalin.Controls.InputTextBox();
			this.inputTextBox5 = new Obdalin.Controls.InputTextBox();
			this.inputTextBox3 = new Obdalin.Controls.InputTextBox();
			this.inputTextBox1 = new Obdalin.Controls.InputTextBox();
			this.inputTextBox2 = new Obdalin.Controls.InputTextBox();
			this.txhW_YM = new Obdalin.Controls.InputTextBox();
			this.txhW_SORT = new Obdalin.Controls.InputTextBox();
			this.txhMT_WHNOL = new Obdalin.Controls.InputTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dataMT0AA.SuspendLayout();
			this.SuspendLayout();
			// 
			// funButtons1
			// 
			this.funButtons1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.funButtons1.Caption = "库存结转盘点单";
			this.funButtons1.Dock = System.Windows.Forms.DockStyle.Top;
			this.funButtons1.EditFunButton = new Obdalin.Controls.FunbarRange("库存结转盘点单", "000100000000000011111", "", "", "");
			this.funButtons1.IsEdit = false;
			this.funButtons1.Location = new System.Drawing.Point(0, 0);
			this.funButtons1.Name = "funButtons1";
			this.funButtons1.Size = new System.Drawing.Size(794, 33);
			this.funButtons1.TabIndex = 0;
			// 
			// dataMT0AA
			// 
			this.dataMT0AA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataMT0AA.Controls.Add(this.txtEl_No);
			this.dataMT0AA.Controls.Add(this.label3);
			this.dataMT0AA.Controls.Add(this.label1);
			this.dataMT0AA.Controls.Add(this.checkmt_area);
			this.dataMT0AA.Controls.Add(this.inputTextBox4);
			this.dataMT0AA.Controls.Add(this.inputTextBox5);
			this.dataMT0AA.Controls.Add(this.inputTextBox3);
			this.dataMT0AA.Controls.Add(this.inputTextBox1);
			this.dataMT0AA.Controls.Add(this.inputTextBox2);
			this.dataMT0AA.Controls.Add(this.txhW_YM);
			this.dataMT0AA.Controls.Add(this.txhW_SORT);
			this.dataMT0AA.Controls.Add(this.txhMT_WHNOL);
			this.dataMT0AA.Location = new System.Drawing.Point(112, 104);
			this.dataMT0AA.Name = "dataMT0AA";
			this.dataMT0AA.Size = new System.Drawing.Size(592, 323);
			this.dataMT0AA.TabIndex = 11;
			// 
			// txtEl_No
			// 
			this.txtEl_No.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.txtEl_No.Location = new System.Drawing.Point(86, 124);
			this.txtEl_No.Multiline = true;
			this.txtEl_No.Name = "txtEl_No";
			this.txtEl_No.Size = new System.Drawing.Size(195, 129);
			this.txtEl_No.TabIndex = 16;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(39, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(41, 12);
			this.label3.TabIndex = 15;
			this.label3.Text = "零件号";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(255, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 15;
			this.label1.Text = "库位";
			// 
			// checkmt_area
			// 
			this.checkmt_area.BackColor = System.Drawing.Color.Gray;
			this.checkmt_area.FormattingEnabled = true;
			this.checkmt_area.Location = new System.Drawing.Point(287, 12);
			this.checkmt_area.Name = "checkmt_area";
			this.checkmt_area.Size = new System.Drawing.Size(137, 308);
			this.checkmt_area.TabIndex = 14;
			// 
			// inputTextBox4
			// 
			this.inputTextBox4.DataCaption = "供应商:";
			this.inputTextBox4.DataColumnName = "su_no";
			this.inputTextBox4.DataText = "13(su_no)";
			this.inputTextBox4.DisplayColumnName = "r_su_no";
			this.inputTextBox4.Expression = "";
			this.inputTextBox4.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox4.FormatInt")));
			this.inputTextBox4.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox4.FormatNumber")));
			this.inputTextBox4.FormatValue = null;
			this.inputTextBox4.Location = new System.Drawing.Point(37, 291);
			this.inputTextBox4.Name = "inputTextBox4";
			this.inputTextBox4.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.inputTextBox4.Size = new System.Drawing.Size(212, 25);
			this.inputTextBox4.TabIndex = 13;
			this.inputTextBox4.WinColumnWidth = "200,300";
			this.inputTextBox4.WinOrderKey = "su_no";
			this.inputTextBox4.WinSelectKey = "su_no,r_su_no";
			this.inputTextBox4.WinSelectSource = "select su_no,su_name r_su_no from mescusuh where su_kind=\'G\'";
			this.inputTextBox4.WinSelectVal = "su_no,r_su_no";
			this.inputTextBox4.WinTitle = "代号,描述";
			// 
			// inputTextBox5
			// 
			this.inputTextBox5.DataCaption = "盘点库位";
			this.inputTextBox5.DataColumnName = "mt_area";
			this.inputTextBox5.DataText = "12(mt_area)";
			this.inputTextBox5.Enabled = false;
			this.inputTextBox5.Expression = "";
			this.inputTextBox5.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox5.FormatInt")));
			this.inputTextBox5.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox5.FormatNumber")));
			this.inputTextBox5.FormatValue = null;
			this.inputTextBox5.Location = new System.Drawing.Point(474, 281);
			this.inputTextBox5.Name = "inputTextBox5";
			this.inputTextBox5.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.inputTextBox5.Size = new System.Drawing.Size(79, 25);
			this.inputTextBox5.TabIndex = 12;
			this.inputTextBox5.Visible = false;
			this.inputTextBox5.WinColumnWidth = "200";
			this.inputTextBox5.WinOrderKey = "mt_area";
			this.inputTextBox5.WinSelectSource = "select mt_area from mespb17h";
			this.inputTextBox5.WinTitle = "代号";
			this.inputTextBox5.CheckIn += new Obdalin.Controls.CheckInEventHandler(this.inputTextBox5_CheckIn);
			// 
			// inputTextBox3
			// 
			this.inputTextBox3.DataAllowBlank = true;
			this.inputTextBox3.DataCaption = "厂      区";
			this.inputTextBox3.DataColumnName = "mt_whnoh";
			this.inputTextBox3.DataText = "11(mt_whnoh)";
			this.inputTextBox3.DisplayColumnName = "r_mt_whnoh";
			this.inputTextBox3.Expression = "";
			this.inputTextBox3.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox3.FormatInt")));
			this.inputTextBox3.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox3.FormatNumber")));
			this.inputTextBox3.FormatValue = null;
			this.inputTextBox3.Location = new System.Drawing.Point(21, 13);
			this.inputTextBox3.Name = "inputTextBox3";
			this.inputTextBox3.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.inputTextBox3.Size = new System.Drawing.Size(228, 25);
			this.inputTextBox3.TabIndex = 11;
			this.inputTextBox3.WinColumnWidth = "100,200";
			this.inputTextBox3.WinOrderKey = "wa_no";
			this.inputTextBox3.WinSelectKey = "mt_whnoh";
			this.inputTextBox3.WinSelectSource = "select wa_no mt_whnoh,wa_na  r_mt_whnoh  from mespb02h";
			this.inputTextBox3.WinTitle = "编号,名称";
			this.inputTextBox3.CheckOut += new Obdalin.Controls.CheckOutEventHandler(this.inputTextBox3_CheckOut);
			// 
			// inputTextBox1
			// 
			this.inputTextBox1.DataCaption = "车    型";
			this.inputTextBox1.DataColumnName = "el_noh";
			this.inputTextBox1.DataText = "8(el_noh)";
			this.inputTextBox1.Expression = "";
			this.inputTextBox1.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox1.FormatInt")));
			this.inputTextBox1.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox1.FormatNumber")));
			this.inputTextBox1.FormatValue = null;
			this.inputTextBox1.Location = new System.Drawing.Point(33, 259);
			this.inputTextBox1.Name = "inputTextBox1";
			this.inputTextBox1.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.inputTextBox1.Size = new System.Drawing.Size(216, 25);
			this.inputTextBox1.TabIndex = 8;
			this.inputTextBox1.WinColumnWidth = "200";
			this.inputTextBox1.WinOrderKey = "model_no";
			this.inputTextBox1.WinSelectKey = "el_noh";
			this.inputTextBox1.WinSelectSource = "select model_no el_noh  from vw_model";
			this.inputTextBox1.WinTitle = "车型";
			// 
			// inputTextBox2
			// 
			this.inputTextBox2.DataCaption = "零部件编码";
			this.inputTextBox2.DataColumnName = "el_nol";
			this.inputTextBox2.DataText = "10(el_nol)";
			this.inputTextBox2.Enabled = false;
			this.inputTextBox2.Expression = "";
			this.inputTextBox2.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox2.FormatInt")));
			this.inputTextBox2.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("inputTextBox2.FormatNumber")));
			this.inputTextBox2.FormatValue = null;
			this.inputTextBox2.Location = new System.Drawing.Point(460, 250);
			this.inputTextBox2.Name = "inputTextBox2";
			this.inputTextBox2.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.inputTextBox2.Size = new System.Drawing.Size(96, 25);
			this.inputTextBox2.TabIndex = 10;
			this.inputTextBox2.Visible = false;
			this.inputTextBox2.WinColumnWidth = "200,300,100";
			this.inputTextBox2.WinOrderKey = "el_no";
			this.inputTextBox2.WinSelectSource = "select el_no,el_name,el_size from mesel00h ";
			this.inputTextBox2.WinTitle = "料号,名称,规格";
			// 
			// txhW_YM
			// 
			this.txhW_YM.DataAllowBlank = true;
			this.txhW_YM.DataCaption = "盘点年月";
			this.txhW_YM.DataColumnName = "w_ym";
			this.txhW_YM.DataText = "2(w_ym)";
			this.txhW_YM.DataType = Obdalin.Framework.TagDataType.YM;
			this.txhW_YM.Expression = "";
			this.txhW_YM.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhW_YM.FormatInt")));
			this.txhW_YM.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhW_YM.FormatNumber")));
			this.txhW_YM.FormatValue = null;
			this.txhW_YM.Location = new System.Drawing.Point(33, 68);
			this.txhW_YM.Name = "txhW_YM";
			this.txhW_YM.Size = new System.Drawing.Size(216, 24);
			this.txhW_YM.TabIndex = 2;
			// 
			// txhW_SORT
			// 
			this.txhW_SORT.DataAllowBlank = true;
			this.txhW_SORT.DataCaption = "盘点类别";
			this.txhW_SORT.DataColumnName = "w_sort";
			this.txhW_SORT.DataText = "1(w_sort)";
			this.txhW_SORT.DisplayColumnName = "r_w_sort";
			this.txhW_SORT.Expression = "";
			this.txhW_SORT.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhW_SORT.FormatInt")));
			this.txhW_SORT.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhW_SORT.FormatNumber")));
			this.txhW_SORT.FormatValue = null;
			this.txhW_SORT.Location = new System.Drawing.Point(33, 41);
			this.txhW_SORT.Name = "txhW_SORT";
			this.txhW_SORT.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.txhW_SORT.Size = new System.Drawing.Size(216, 24);
			this.txhW_SORT.TabIndex = 1;
			this.txhW_SORT.WinColumnWidth = "100,200";
			this.txhW_SORT.WinOrderKey = "enmcode";
			this.txhW_SORT.WinSelectSource = "select enmcode,enmvalue   r_w_sort  from messys17h  where modul_no=\'MT\' and enmke" +
				"y=\'enmmt_sort\'";
			this.txhW_SORT.WinTitle = "编号,类别名称";
			// 
			// txhMT_WHNOL
			// 
			this.txhMT_WHNOL.DataCaption = "盘点库区";
			this.txhMT_WHNOL.DataColumnName = "mt_whnol";
			this.txhMT_WHNOL.DataText = "9(mt_whnol)";
			this.txhMT_WHNOL.Expression = "";
			this.txhMT_WHNOL.FormatInt = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhMT_WHNOL.FormatInt")));
			this.txhMT_WHNOL.FormatNumber = ((System.Globalization.NumberFormatInfo)(resources.GetObject("txhMT_WHNOL.FormatNumber")));
			this.txhMT_WHNOL.FormatValue = null;
			this.txhMT_WHNOL.Location = new System.Drawing.Point(33, 95);
			this.txhMT_WHNOL.Name = "txhMT_WHNOL";
			this.txhMT_WHNOL.SelectMode = Obdalin.Framework.TagSelectMode.Multi;
			this.txhMT_WHNOL.Size = new System.Drawing.Size(216, 24);
			this.txhMT_WHNOL.TabIndex = 9;
			this.txhMT_WHNOL.WinColumnWidth = "100,200";
			this.txhMT_WHNOL.WinOrderKey = "mt_whno";
			this.txhMT_WHNOL.WinSelectSource = "select mt_whno,mt_remk  r_mt_whnol  from mespb16h";
			this.txhMT_WHNOL.WinTitle = "编号,库仓名称";
			this.txhMT_WHNOL.CheckOut += new Obdalin.Controls.CheckOutEventHandler(this.txhMT_WHNOL_CheckOut);
			// 
			// label2
			// 
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label2.Font = new System.Drawing.Font("宋体", 14F);
			this.label2.ForeColor = System.Drawing.Color.Red;
			this.label2.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.label2.Location = new System.Drawing.Point(112, 459);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(592, 156);
			this.label2.TabIndex = 8;
			this.label2.Text = "1.填写零件号时,必须逗号进行区分";
			// 
			// MT0AA
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(794, 624);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dataMT0AA);
			this.Controls.Add(this.funButtons1);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "MT0AA";
			this.Text = "库存资料结转盘点单";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.dataMT0AA.ResumeLayout(false);
			this.dataMT0AA.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}

	public class MT0ACallForm : CallForm
	{
		public override void InstanceForm(Form mainForm,string formNo)
		{
			// The number is upper-cased and trimmed, so " mt0aa " opens this form and any other
			// number does nothing.
			switch (formNo.ToUpper().Trim())
			{
				case "MT0AA":
					MT0AA frmMT0AA = new MT0AA();
					frmMT0AA.MdiParent = mainForm;
					frmMT0AA.Show();
					return;
			}
		}
        public override void InstanceForm(Panel mainForm, string formNo)
        {
            switch (formNo.ToUpper().Trim())
            {
                case "MT0AA":
                    MT0AA frmMT0AA = new MT0AA();
                    // The panel passed in must be a DockPanel, or this cast throws.
                    frmMT0AA.Show((DockPanel)mainForm, DockState.Document);
                    return;
            }
        }
	}
}
