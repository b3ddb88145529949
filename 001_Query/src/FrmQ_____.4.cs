/*
 * Builds the SQL WHERE text for two grids: one lists sales tickets and the other lists ticket line
 * items. The conditions come from date pickers, customer and pinyin boxes, warehouse pickers,
 * status combos and the Query_ components. Load removes optional grid columns based on global
 * settings and stores two operator-right flags. Shown then runs myInit, which reads those flags,
 * parses FunctionName into _flowType, sets today's date range and refreshes both grids.
 * getPiaoCond and getMingXiCond both read _flowType and _oCustomer, and both change the caption as
 * a side effect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Frame;

namespace Query
{
    /// <summary>
    /// 销售查询票
    /// </summary>
    public partial class FrmQ_销售查询 : Frame.FrmBaseFrame
    {
        public FrmQ_销售查询()
        {
            InitializeComponent();
            // With -1, no case in the flow switches matches, so no 票类型 filter is added unless
            // FunctionName later supplies a number.
            _flowType = -1;
        }

        private void FrmQ_销售查询_Load(object sender, EventArgs e)
        {
            this.cb_票状态.SelectedIndex= 0; 
            this.cb_票明细状态.SelectedIndex = 0;
            if (!global_Set.Is_启用有效期)
            {
                this.dgv_明细.Columns.Remove("批号");
                this.dgv_明细.Columns.Remove("有效期");
                this.dgv_全部明细.Columns.Remove("全部批号");
                this.dgv_全部明细.Columns.Remove("全部有效期");
            }
            if (!_is_赠品)
            {
                this.dgv_明细.Columns.Remove("赠品数量");
                this.dgv_全部明细.Columns.Remove("赠品");
            }
            // Rights are read once here and cached, because myInit and both condition builders
            // test these flags instead of asking again.
            this._IsHave_进价利润查看权 = Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "进价利润查看");
            this._ISHave_全仓库查询权 = Parameters.biz_Right.os_NowOperatorRights.HaveRight("业务权限", "全仓库查询");
            if (global_Set.is_连锁模式 && this._ISHave_全仓库查询权)
            {
                this.cb_仓库_票.Visible = true;
                this.lb_仓库_票.Visible = true;
            }
        }

        private void FrmQ_销售查询_Shown(object sender, EventArgs e)
        {
            myInit();
        }

        //数据初始化
        private void myInit()
        {
            cb_仓库_明细.Text = "所有仓库";
            cb_仓库_票.Text = "所有仓库";
            // The detail warehouse is locked only when all three hold: the operator lacks the
            // all-warehouse right, chain mode is on and a limit warehouse is set.
            if (!_ISHave_全仓库查询权 && global_Set.is_连锁模式 && global_Set.LimitLibID != 0)
            {
                cb_仓库_明细.Enabled = false;
                cb_仓库_明细.SelectedValue = global_Set.LimitLibID;
            }
            // Removing these columns, rather than hiding them, means no later code can show them
            // again without reloading the form.
            if (!_IsHave_进价利润查看权)
            {
                dgv_票.Columns.Remove("成本金额");
                dgv_票.Columns.Remove("利润");
                dgv_票.Columns.Remove("利润率");
                dgv_全部明细.Columns.Remove("进价");
                dgv_全部明细.Columns.Remove("成本");
                dgv_全部明细.Columns.Remove("利润额");
            }
            // An empty FunctionName keeps _flowType at -1, and text that is not an integer makes
            // int.Parse throw.
            string _flowTypeStr = FunctionName.Trim();
            if (_flowTypeStr != "")
            {
                _flowType = int.Parse(_flowTypeStr);
            }
            this.Show_分组查询(this._flowType);
            dgv_票.AutoGenerateColumns = false;
            dgv_明细.AutoGenerateColumns = false;
            this.dgv_全部明细.AutoGenerateColumns = false;
            cb_按赠品查询.SelectedIndex = 0;
            // Formatting the current date and reparsing it with a midnight time gives a start of
            // today 00:00:00 and an end of now, for example 00:00 to 14:30 when opened at 14:30.
            dtp_日期1._BeginDate = dtp_日期_采购明细._BeginDate = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00");
            dtp_日期1._EndDate = dtp_日期_采购明细._EndDate = DateTime.Now;
            RefreshData_Piao();
            RefreshData_AllMingXi();
            this.Query_销售单.refresh_Dgv所有列();
            this.Query_销售明细.refresh_Dgv所有列();
        }
        /// <summary>
        /// 得到票据查询条件
        /// </summary>
        /// <returns></returns>
        private string getPiaoCond()
        {
            string cond = "";
            string[] conds = new string[5];
            int flag;
            conds[0] = " where 票日期>='";
            // Only the date part of each picker is used, so the time set in myInit does not affect
            // the query.
            conds[1] = dtp_日期1._BeginDate.ToString("yyyy-MM-dd");
            conds[2] = " ' and 票日期<='";
            conds[3] = dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            conds[4] = " ' ";
            cond = string.Concat(conds);
            // The ID comes from _oCustomer, not from the text box, so _oCustomer must be set
            // whenever the box is ticked and has text.
            if (this.chk_顾客.Checked && this.txt_顾客.Text.Trim() != "")
            {
                cond += " and 顾客ID=" + this._oCustomer.顾客ID.ToString();
            }
            if (txt_拼音码.Text.Trim() != "")
            {
                // A ticket matches when any of its outgoing item rows refers to goods whose pinyin
                // code contains the text, and single quotes are doubled inside the literal.
                cond += " and ID in (select z.销售票ID from nd_Zhang_Out z inner join 商品档案 g on g.商品ID = z.商品ID where g.拼音码 like '%" + txt_拼音码.Text.Trim().Replace("'", "''") + "%')";
            }
            // Outside chain mode, or when no limit warehouse is set, no warehouse filter is added,
            // whatever the picker shows.
            if (global_Set.is_连锁模式 && global_Set.LimitLibID != 0)
            {
                // Without the all-warehouse right, the limit warehouse is forced and the ticket
                // picker is ignored; that picker is only made visible for operators who have the
                // right.
                if (!this._ISHave_全仓库查询权)
                {
                    cond += " and 所属仓库ID=" + global_Set.LimitLibID.ToString();
                }
                else if (cb_仓库_票.Text != "所有仓库")
                {
                    cond += " and 所属仓库ID=" + cb_仓库_票.SelectedValue.ToString();
                }
            }
            flag = this._flowType;
            // He adds type '1', CAI adds '2' and Summary adds '3', each with its caption, while -1
            // or any other value adds nothing and leaves the caption as it is.
            switch (flag)
            {
                case (int)ThreeFlow.He://回款
                    cond += " and 票类型='1' ";
                    this.lb_Caption.Text = "回款查询";
                    break;
                case (int)ThreeFlow.CAI://采购 
                    cond += " and 票类型='2' ";
                    this.lb_Caption.Text = "采购查询";
                    break;
                case (int)ThreeFlow.Summary:
                    cond += " and 票类型='3' ";
                    this.lb_Caption.Text = "汇总查询";
                    break;
                default: 
                    break;
            }
            // The result is joined with " and ", so getWhere must return a complete predicate on
            // its own.
            cond += " and " + this.Query_销售单.getWhere();
            if (cb_票状态.SelectedItem != null)
            {
                if (cb_票状态.SelectedItem.ToString() != "全部")
                {
                    // The selected status text is inserted unquoted, so the combo items other than
                    // "全部" are expected to be numeric.
                    cond += " and 票状态= " + cb_票状态.SelectedItem.ToString() + " ";
                }
            }
            return cond;
        }

        /// <summary>
        /// 得到票日期查询条件
        /// </summary>
        /// <returns></returns>
        private string getPiaoCond_日期()
        {
            // This gives the same date range as getPiaoCond, but it starts with " and " so it can
            // be appended after an existing WHERE.
            string[] conds = new string[5];
            conds[0] = " and 票日期>='";
            conds[1] = dtp_日期1._BeginDate.ToString("yyyy-MM-dd");
            conds[2] = " ' and 票日期<='";
            conds[3] = dtp_日期1._EndDate.ToString("yyyy-MM-dd");
            conds[4] = " ' ";
            return string.Concat(conds);
        }
        /// <summary>
        /// 得到1明细查询条件
        /// </summary>
        /// <returns></returns>
        private string getMingXiCond()
        {
            string cond = "";
            string[] conds = new string[5];
            int flag;
            conds[0] = " where 票日期>='";
            // The detail query uses its own date picker and customer check box, but the same
            // _oCustomer object as the ticket query.
            conds[1] = dtp_日期_采购明细._BeginDate.ToString("yyyy-MM-dd");
            conds[2] = " ' and 票日期<='";
            conds[3] = dtp_日期_采购明细._EndDate.ToString("yyyy-MM-dd");
            conds[4] = " ' ";
            cond = string.Concat(conds);
            if (this.chk_顾客_采购明细.Checked && this.txt_顾客_采购明细.Text.Trim() != "")
            {
                cond += " and 顾客ID=" + this._oCustomer.顾客ID.ToString();
            }
            if (txt_拼音码_销售明细.Text.Trim() != "")
            {
                // Detail rows are filtered on their own 商品拼音码 column, so no subquery is needed
                // here.
                cond += " and 商品拼音码 like '%" + txt_拼音码_销售明细.Text.Trim().Replace("'", "''") + "%'";
            }
            // Any picker text other than "所有仓库" filters by the selected ID. Unlike
            // the ticket query, there is no rights check here, because myInit has already locked
            // the picker.
            if (cb_仓库_明细.Text.Trim() != "所有仓库")
            {
                cond += " and 仓库ID=" + Convert.ToInt32(cb_仓库_明细.SelectedValue);
            }
            flag = this._flowType;
            switch (flag)
            {
                case (int)ThreeFlow.He://回款
                    cond += " and 票类型='1' ";
                    this.lb_Caption.Text = "回款查询";
                    break;
                case (int)ThreeFlow.CAI://采购
                    cond += " and 票类型='2' ";
                    this.lb_Caption.Text = "采购查询";
                    break;
                case (int)ThreeFlow.Summary:
                    cond += " and 票类型='3' ";
                    this.lb_Caption.Text = "汇总查询";
                    break;
                default: 
                    break;
            }
            // Combo text "1" keeps rows with L equal to 0, and "2" keeps rows with L greater than
            // 0, while any other text adds no filter.
            string value = this.cb_按赠品查询.Text;
            if (value != null)
            {
                if (value == "1")//只查询正常明细
                {
                    cond += " and L=0 ";
                }
                else if (value == "2")//只查询赠品明细
                {
                    cond += " and L>0 ";
                }
            }
            cond += " and " + this.Query_销售明细.getWhere();
            // As in the ticket query, "全部" or no selection skips the status filter, and any other
            // item is inserted unquoted.
            if (cb_票明细状态.SelectedItem != null)
            {
                if (cb_票明细状态.SelectedItem.ToString() != "全部")
                {
                    cond += " and 票状态= " + cb_票明细状态.SelectedItem.ToString() + " ";
                }
            }
            return cond;
        }
    }
}
