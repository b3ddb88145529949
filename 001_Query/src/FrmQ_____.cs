/*
 * Builds and runs the filtered queries behind a purchase query form with two tabs: a list of
 * documents bound to dgv_票, and a detail view whose controls feed getMingXiCond. On load, the form
 * first reads two permission flags. Those flags decide which grid columns are removed and whether
 * the warehouse boxes are locked to the login warehouse. myInit then sets a one-month date range
 * and refreshes both views. Each condition builder starts from a date-range clause and adds " and
 * ..." fragments from that tab's controls. The combined string is appended to " where 1=1".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Common;
using Parameters;
using Frame;

namespace Query
{
    public partial class FrmQ_采购查询 : FrmBaseFrame
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmQ_采购查询()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender">无</param>
        /// <param name="e">无</param>
        private void FrmQ_采购查询_Load(object sender, EventArgs e)
        {
            // Gives both status boxes a selection, so the condition builders read a non-null
            // SelectedItem when deciding on a zhuangtai filter.
            cb_票状态.SelectedIndex = 0;
            cb_明细票状态.SelectedIndex = 0;

            // Removes these columns outright rather than hiding them; Remove by name throws if the
            // grid has no column with that name.
            dgv_明细.Columns.Remove("收货员");
            dgv_全部明细.Columns.Remove("单据状态");

            // Both flags must be set before myInit runs, because myInit reads _ISHave_全仓库查询权 to
            // decide the warehouse lock.
            _IsHave_进价利润查看权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");//标记是否有查看价格和利润的权限，无权限则隐藏列
            _ISHave_全仓库查询权 = biz_Right.os_NowOperatorRights.HaveRight("业务权限", "全仓库查询");
            // Without the price permission, the grid columns are removed. RefreshData_Piao checks
            // Contains before totalling, so no 金额 total is shown either.
            if (_IsHave_进价利润查看权 == false)
            {
                dgv_明细.Columns.Remove("利润");
                dgv_明细.Columns.Remove("进价");
                dgv_全部明细.Columns.Remove("毛利");
                dgv_全部明细.Columns.Remove("单价");
                dgv_票.Columns.Remove("金额");
            }
            myInit();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void myInit()
        {
            // "所有" is the text the condition builders compare against to skip the ckId filter.
            cb_仓库.Text = cb_仓库_明细.Text = "所有";
            //如果没权限查看所有仓库的时候，就只能查询自己的仓库
            if (!_ISHave_全仓库查询权 && global_Set.LimitLibID != 0)
            {
                // A LimitLibID of 0 leaves both boxes on "所有", even without the all-warehouse
                // right.
                cb_仓库.SelectedValue = cb_仓库_明细.SelectedValue = global_Set.LimitLibID;//登录仓库
            }
            string funName = FunctionName.ToString();
            // An empty FunctionName leaves the group box untouched.
            if (funName != "")//非默认 说明是其他窗体调用的时候
            {
                cb_分组查询.Text = funName; getValue_分组名称(cb_分组查询);//那么我就获取流程类型 否则就会查询所有类型 
            }
            Show_分组查询(_flowType);//显示指定类型的明细

            // The begin date is midnight of the same day one month back; the end date is the
            // current moment.
            dtp_日期_采购单._BeginDate = dtp_日期_采购明细._BeginDate = Convert.ToDateTime(DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd") + " 00:00:00");
            dtp_日期_采购单._EndDate = dtp_日期_采购明细._EndDate = DateTime.Now;
            // Runs after the dates are set, since the condition builders read them.
            RefreshData_Piao();//自定义要放的方法
            RefreshData_AllMingXi();
            Query_采购单.refresh_Dgv所有列();
            Query_采购明细.refresh_Dgv所有列();
        }


        /// <summary>
        /// 自定义放的方法--刷新发票窗口的数据
        /// </summary>
        private void RefreshData_Piao()
        {
            DataSet ds = null;//定义接收返回值的数据集对象ds
            db_Piao_In piao_in = new db_Piao_In();//用于发票查询
            // " where 1=1" lets every condition fragment begin with " and".
            ds = (DataSet)piao_in.query_PiaoIn(" where 1=1" + getPiaoCond());
            // With no result set, both grids and the summary text are cleared.
            if (ds == null)
            {
                dgv_票.DataSource = null;
                dgv_明细.DataSource = null;
                txt_票合计.Text = "";
            }
            else
            {
                dgv_票.DataSource = ds.Tables[0];
                // The summary starts with the row count, then adds a total for each listed column
                // that exists and is visible. 入库数 uses default formatting; the others use two
                // decimals.
                txt_票合计.Text = "共" + dgv_票.RowCount.ToString() + "条;";
                if (dgv_票.Columns.Contains("入库数") && dgv_票.Columns["入库数"].Visible)
                {
                    txt_票合计.Text = txt_票合计.Text + " 入库数的合计为:" + CommFun.GetSumFrom_Dgv(dgv_票, "入库数", "").ToString();//算出合计
                }
                if (dgv_票.Columns.Contains("金额") && dgv_票.Columns["金额"].Visible)
                {
                    txt_票合计.Text = txt_票合计.Text + " 金额的合计为:[" + CommFun.GetSumFrom_Dgv(dgv_票, "金额", "").ToString("F2") + "]";
                }
                if (dgv_票.Columns.Contains("发票金额") && dgv_票.Columns["发票金额"].Visible)
                {
                    txt_票合计.Text = txt_票合计.Text + " 发票金额的合计为:[" + CommFun.GetSumFrom_Dgv(dgv_票, "发票金额", "").ToString("F2") + "]";
                }
                if (dgv_票.Columns.Contains("发票数") && dgv_票.Columns["发票数"].Visible)
                {
                    txt_票合计.Text = txt_票合计.Text + " 发票数的合计为:[" + CommFun.GetSumFrom_Dgv(dgv_票, "发票数", "").ToString("F2") + "] ";
                }
                if (dgv_票.Columns.Contains("合计") && dgv_票.Columns["合计"].Visible)
                {
                    txt_票合计.Text = txt_票合计.Text + " 合计的合计为:[" + CommFun.GetSumFrom_Dgv(dgv_票, "合计", "").ToString("F2") + "]";
                }
            }
            // Only the date part of each bound goes into the header title.
            string title = "采购查询:" + dtp_日期_采购单._BeginDate.ToString("yyyy-MM-dd") + "~" + dtp_日期_采购单._EndDate.ToString("yyyy-MM-dd");
            dgvToolButton_采购查询.TheHeaderText = title;
            dgvToolButton_采购查询.TheEndText = txt_票合计.Text;
        }

        /// <summary>
        /// 条件--发票查询方法
        /// </summary>
        /// <returns></returns>
        private string getPiaoCond()
        {

            string cond = "";
            // Slots 1 and 3 receive the dates. Concatenating begin B and end E gives " and
            // (RiQi>='B' and RiQi<='E')".
            string[] condArr = new string[5] { " and (RiQi>='", "", "' and RiQi<='", "", "')" };
            #region 添加条件

            condArr[1] = dtp_日期_采购单._BeginDate.ToString("yyyy-MM-dd");//开始时间
            condArr[3] = dtp_日期_采购单._EndDate.ToString("yyyy-MM-dd");//结束时间
            cond = string.Concat(condArr);
            if (chk_供应商.Checked == true && txt_供应商.Text.ToString() != "")
            {
                // The supplier filter needs both the box ticked and non-empty text; the ID comes
                // from _oSupplier_采购单, not from the text.
                cond += " and Ven_ID=" + _oSupplier_采购单.供应商ID.ToString();
            }
            if (txt_拼音码.Text.ToString() != "")
            {
                // Doubling single quotes keeps the typed text inside the SQL literal; the % on
                // both sides matches it anywhere in PinYinMa.
                cond += " and PinYinMa like  '%" + txt_拼音码.Text.ToString().Replace("'", "''") + "%'";//
            }
            if (cb_仓库.Text.ToString() != "所有")
            {
                cond += " and ckId=" + Convert.ToInt32(cb_仓库.SelectedValue);
            }
            // AddCond is called before the query control's where text is read.
            AddCond();
            // This is joined with " and", so getWhere must return a complete expression.
            cond += " and " + Query_采购单.getWhere();
            // "全部" means no status filter.
            if (cb_票状态.SelectedItem != null && cb_票状态.SelectedItem.ToString() != "全部")
            {
                cond += " and zhuangtai='" + cb_票状态.SelectedItem.ToString() + "'";
            }
            #endregion
            return cond;

        }

        /// <summary>
        /// 获取采购明细的条件
        /// </summary>
        /// <returns></returns>
        private string getMingXiCond()
        {
            // Builds the same kind of condition as getPiaoCond, but from the detail tab's own date
            // picker, supplier, text, warehouse and status controls.
            string cond = ""; string[] condArr = new string[5] { " and (RiQi>='", "", "' and RiQi<='", "", "')" };
            condArr[1] = dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd");
            condArr[3] = dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            cond = string.Concat(condArr);

            //供应商查询
            if (cb_供应商_采购明细.Checked == true && txt_供应商_采购明细.Text.ToString() != "")
            {
                cond += " and Ven_ID=" + _oSupplier_采购明细.供应商ID.ToString();
            }
            if (txt_拼音码明细.Text.ToString() != "")
            {
                cond += " and PinYinMa like '%" + txt_拼音码明细.Text.ToString().Replace("'", "''") + "%' ";
            }
            if (cb_仓库_明细.Text.ToString() != "所有")
            {
                cond += " and ckId=" + Convert.ToInt32(cb_仓库_明细.SelectedValue);
            }
            AddCond();
            // Uses the detail tab's query control, Query_采购明细, not the document tab's.
            cond += " and " + Query_采购明细.getWhere();
            if (cb_明细票状态.SelectedItem != null && cb_明细票状态.SelectedItem.ToString() != "全部")
            {
                cond += " and zhuangtai='" + cb_明细票状态.SelectedItem.ToString() + "'";
            }
            return cond;

        }
       
    }
}
