using System;
using System.Data;
using System.Windows.Forms;
using Common;
using Frame;
using DevComponents.DotNetBar.Controls;
using Parameters;
using AxgrproLib;

namespace Query
{
	public partial class FrmQ_销售订单查询 : FrmBaseFrame
	{
        public FrmQ_销售订单查询()
        {
            InitializeComponent();
        }

        private void FrmQ_销售查询_Load(object sender, EventArgs e)
        {
            this._IsHave_进价利润查看权 = Finance.Functions.IsHaveRight(RightManage.Class1.OP, ModuleInfo.ModuleId, this._IsHave_进价利润查看权菜单ID);
            this._ISHave_全仓库查询权 = Finance.Functions.IsHaveRight(RightManage.Class1.OP, ModuleInfo.ModuleId, this._ISHave_全仓库查询权菜单ID);
            Common.CControlsTools.SetupCboIndex(cb_票状态, 0);
            Common.CControlsTools.SetupCboIndex(this.cb_票状态明细, 0);
            this.myInit();
        }
        /*********************
         * 变量初始化
         * 
         * 
         * ***********/
        private void myInit()
        {
            this.cb_仓库_明细.Text = "";
            if (_ISHave_全仓库查询权 == false)
            {
                if (ProjectRunInfo.IsLockStock && ProjectRunInfo.StockId != 0)
                {
                    this.cb_仓库_明细.Enabled = false;
                    this.cb_仓库_明细.SelectedValue = ProjectRunInfo.StockId;
                }
            }

            this.dgv_票.AutoGenerateColumns = false;
            this.dgv_明细.AutoGenerateColumns = false;
            this.dgv_全部明细.AutoGenerateColumns = false;

            this.dtp_日期_采购明细.FromDate = this.dtp_日期1.FromDate = (Common.CSystem.GetServerDateTime().AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00").GetDate();
            this.dtp_日期_采购明细.ToDate = this.dtp_日期1.ToDate = Common.CSystem.GetServerDateTime();

            this.RefreshData_Piao();
            this.RefreshData_AllMingXi();
            this.Query_销售单.refresh_Dgv所有列();
            this.Query_销售明细.refresh_Dgv所有列();
        }


		private string getPiaoCond()
		{
			string cond = "";

			string[] strs = new string[5];
			strs[0] = " (a.Date between '";
			strs[1] = this.dtp_日期1.FromDate.ToString("yyyy-MM-dd");
			strs[2] = "' and '";
			strs[3] = this.dtp_日期1.ToDate.ToString("yyyy-MM-dd");
			strs[4] = "')";
			cond = string.Concat(strs);

			if (this.cb_票状态.SelectedValue.ToString() != " 作废 ")
			{
				cond += " and (a.IsInvalided = " + this.cb_票状态.SelectedValue.ToString() + ") ";
			}
			if (this.chk_顾客.Checked)
			{
				if (this.txt_顾客.Text.Trim() != "")
				{
					cond += " and a.CorresspondenceUnitId = " + this._oCustomer.Id.ToString();
				}
			}
			if (this.txt_拼音码.Text.Trim() != "")
			{
				cond += CSystem.GetPinYinCond(this.txt_拼音码.Text, "c.串码");
			}
			if (this._ISHave_全仓库查询权 == false)
			{
				if (ProjectRunInfo.IsLockStock && ProjectRunInfo.StockId != 0)
				{
					cond += " and c.StockId = " + ProjectRunInfo.StockId.ToString();
				}
			}
			cond += " and " + this.Query_销售单.getWhere();

			return cond;
		}

		private string getMingXiCond()
		{
			string cond = "";

			if (this.cb_票状态明细.SelectedValue.ToString() != " 作废 ")
			{
				cond = " (a.IsInvalided = " + this.cb_票状态明细.SelectedValue.ToString() + ") ";
			}

			string[] strs = new string[6];
			strs[0] = cond;
			strs[1] = " and  (a.Date between '";
			strs[2] = this.dtp_日期_采购明细.FromDate.ToString("yyyy-MM-dd");
			strs[3] = "' and '";
			strs[4] = this.dtp_日期_采购明细.ToDate.ToString("yyyy-MM-dd");
			strs[5] = "')";
			cond = string.Concat(strs);

			if (this.chk_顾客_采购明细.Checked)
			{
				if (this.txt_顾客_采购明细.Text.Trim() != "")
				{
					cond += " and a.CorresspondenceUnitId = " + this._oCustomer.Id.ToString();
				}
			}
			if (this.txt_拼音码_销售明细.Text.Trim() != "")
			{
				cond += " and (d.PinYinStr_code LIKE '%" + this.txt_拼音码_销售明细.Text.Trim().Replace("'", "''") + "%') ";
			}
			if (cb_仓库_明细.Text.Trim() != "")
			{
				cond += " and a.StockId = " + Convert.ToInt32(this.cb_仓库_明细.SelectedValue);
			}
			cond += " and " + this.Query_销售明细.getWhere();

			return cond;
		}

		private void RefreshData_Piao()
		{
			db_Piao_Out_Order db = new db_Piao_Out_Order();
			DataSet ds = db.GetDataSet(this.getPiaoCond());
			if (ds != null)
			{
				this.dgv_票.DataSource = ds.Tables[0];
				this.txt_票合计.Text = "票数=" + this.dgv_票.RowCount.ToString() + "  数量=" + this.dgv_票.Sum("总数量", "").ToString() + "  金额=" + this.dgv_票.Sum("总金额", "").ToString("c2") + " ";
			}
			else
			{
				this.dgv_票.DataSource = null;
				this.dgv_明细.DataSource = null;
				this.txt_票合计.Text = "";
			}
            string condstr = "where (a.Date between '" +
              this.dtp_日期1.FromDate.ToString("yyyy-MM-dd") + "' and '" +
              this.dtp_日期1.ToDate.ToString("yyyy-MM-dd");
            this.dgvToolButton_销售单.SetCondition(condstr);
			this.dgvToolButton_销售单.RefreshDataCaption(this.txt_票合计.Text);
		}

		private void RefreshData_MingXi()
		{
            if (this.dgv_票.CurrentRow == null) { this.dgv_明细.DataSource = null; return; }
            if (this.dgv_票.CurrentRow.IsNewRow) { this.dgv_明细.DataSource = null; return; }
			try
			{
                db_Zhang_Out_Order db = new db_Zhang_Out_Order();
				DataSet ds = db.GetDataSet1(this.dgv_票.CurrentRow.Cells["主ID"].Value.ToString());
                if (ds != null) { this.dgv_明细.DataSource = ds.Tables[0]; } else { this.dgv_明细.DataSource = null; }
			}
			catch (Exception ex)
			{ 
                CMsgBox.ShowErr(ex.Message); 
            }
		}
		private void RefreshData_AllMingXi()
		{
            db_Piao_Out_Order db = new db_Piao_Out_Order();
			DataSet ds = db.GetDataSet(this.getMingXiCond(), 0);
			if (ds != null)
			{
				this.dgv_全部明细.DataSource = ds.Tables[0];
				this.txt_明细合计.Text = "行数=" + dgv_全部明细.RowCount.ToString() + "   票数=" + this.dgv_全部明细.Sum("数量", "").ToString("c2") + "  金额=" + this.dgv_全部明细.Sum("金额", "").ToString("c2");
			}
			else
			{
				this.dgv_全部明细.DataSource = null;
				this.txt_明细合计.Text = "";
			}
            string condstr = "where (a.Date between '" +
              this.dtp_日期_采购明细.FromDate.ToString("yyyy-MM-dd") + "' and '" +
              this.dtp_日期_采购明细.ToDate.ToString("yyyy-MM-dd");
            this.dgvToolButton_销售明细.SetCondition(condstr);
			this.dgvToolButton_销售明细.RefreshDataCaption(this.txt_明细合计.Text);
		}
		private void btn_供应商_Click(object sender, EventArgs e)
		{
			FrmD_ChooseCustomer frm = new FrmD_ChooseCustomer();
			frm._Allow_添加顾客 = false;
			frm.ShowDialog();
			if (frm.oCustomer != null)
			{
				this._oCustomer = frm.oCustomer;


                this.txt_顾客.Text = this._oCustomer.Name;
			}
		}

        private void dgv_票_SelectionChanged(object sender, EventArgs e)
        {
            this.RefreshData_MingXi();
        }
        
	}
}
