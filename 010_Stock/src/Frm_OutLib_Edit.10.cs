/*
 * Saves a sales outbound or sales return voucher from the form and pushes a loaded voucher back
 * into the form's controls. SavePiaoZhangData checks the voucher state, recalculates each grid
 * row's amount, cost and profit, and copies the form inputs and column totals into _oPiaoOut. It
 * then saves through Save_PiaoZhang_销售出库 and reloads the stored voucher, customer and customer
 * type into the form's fields. refresh_销售票和顾客 writes those objects back to the controls, using
 * Get_顾客_折扣 to build the discount text shown after the customer name. _strOutLibType decides
 * whether the warehouse combo maps to 仓库ID or 退入仓库ID, and setRedColorRow_赠品 styles grid rows by
 * gift flag and price-edit right.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Common;
using Frame;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Parameters;
using System.Data;
using RightManage;
using Finance;

namespace Stock
{
    /// <summary>    
    /// 销售出库新建单据 
    /// </summary>
    public partial class Frm_OutLib_Edit : FrmBaseSizeFrame
    {
        /// <summary>
        /// 保存销售单票数据
        /// </summary>
        /// <returns>返回错误信息</returns>
        private string SavePiaoZhangData()
        {
            string str_result, str_check;
            int n_piao;

            Parameters.o_Piao_Out oP;
            Parameters.o_Customer oCus;
            Parameters.o_CustomerType oCusType;
            string str_返回;

            // An approved voucher is refused first. A saved voucher must also pass Check_单据可修改,
            // where an empty string means it can still be edited.
            if (_state_PiaoOut.State == Enum_State.已审核)
            {
                return "单据已审核,不能修改该单据.";
            }
            if (_state_PiaoOut.State == Enum_State.已保存)
            {
                //检查单据是否还能修改
                str_check = Check_单据可修改(_state_PiaoOut.PiaoID);
                if (str_check != "") //有错误
                {
                    return str_check;
                }
            }

            // Row amounts are recalculated before the column totals are read, so the totals match
            // the current quantities and prices.
            refresh_dgv_金额_成本_利润();

            //采集输入数据
            _oPiaoOut.日期 = dtp_日期.Value.Date;
            _oPiaoOut.备注 = cb_备注.Text;
            _oPiaoOut.业务员 = cb_业务员.Text;
            _oPiaoOut.操作员 = Frame.global_Set.sNowOperatorName;
            _oPiaoOut.顾客ID = _oCustomer.顾客ID;
            _oPiaoOut.时间 = Get_制单时间();
            // Subtracts one from the row count, treating the grid's last row as the new-entry row.
            _oPiaoOut.品种数 = dgv_Main.Rows.Count - 1;
            _oPiaoOut.销售金额 = Math.Round(Get_列合计(dgv_Main, "n_Money", ""), 2);
            _oPiaoOut.成本金额 = Math.Round(Get_列合计(dgv_Main, "n_Cost", ""), 2);
            _oPiaoOut.销售方式 = _strOutLibType;
            // Profit comes from the two rounded totals, e.g. sales 120.50 and cost 80.25 give
            // 40.25.
            _oPiaoOut.利润 = Math.Round(_oPiaoOut.销售金额 - _oPiaoOut.成本金额, 2);
            _oPiaoOut.票号 = txt_单据号.Text;

            // The department is stored only when an ID is set and department mode is on. Otherwise
            // 班组ID keeps its previous value.
            if (Get_部门ID() != 0 && Is_按部门())
            {
                _oPiaoOut.班组ID = Get_部门ID();
            }
            // Any other voucher type leaves both warehouse IDs unchanged.
            if (_strOutLibType == "销售出库")
            {
                _oPiaoOut.仓库ID = Convert.ToInt32(cb_仓库.SelectedValue);
            }
            if (_strOutLibType == "销售退货")
            {
                _oPiaoOut.退入仓库ID = Convert.ToInt32(cb_仓库.SelectedValue);
            }

            // This message is returned only when the state is neither 未保存 nor 已保存.
            str_result = "非法的单据状态:" + _state_PiaoOut.State.ToString();
            n_piao = 0;

            if (_state_PiaoOut.State == Enum_State.未保存)
            {
                Write_用户操作("新增销售单据.");
                // The busy check comes after the action is logged, so a refused save is still
                // recorded.
                if (_state_PiaoOut.isBusy == Enum_Busy.忙)
                {
                    return "保存单据失败.";
                }
                str_result = Save_PiaoZhang_销售出库(_oPiaoOut, ref n_piao);
                if (str_result != "")
                {
                    // A failed first save rolls the state back so the voucher can be saved as new
                    // again.
                    _state_PiaoOut.set_撤销第一次保存();
                    return str_result;
                }
                // Moves the state to 已保存 with the new voucher ID written into n_piao by the save
                // call.
                if (!_state_PiaoOut.Set_初始化为_已保存(n_piao))
                {
                    return "保存单据失败.";
                }
            }
            else
            {
                if (_state_PiaoOut.State == Enum_State.已保存)
                {
                    Write_用户操作("修改销售单据.");
                    str_result = Save_PiaoZhang_销售出库(_oPiaoOut, ref n_piao);
                    if (str_result != "")
                    {
                        return str_result;
                    }
                    // Saving an existing voucher takes the ID from the state, not from n_piao.
                    n_piao = _state_PiaoOut.PiaoID;
                }
                else
                {
                    return str_result;
                }
            }

            //重新加载保存后的单据
            oP = null;
            oCus = null;
            oCusType = null;
            // On a load error the fields keep their previous objects and the error text is
            // returned.
            str_返回 = do_加载销售票和顾客(n_piao, ref oP, ref oCus, ref oCusType);
            if (str_返回 != "")
            {
                return str_返回;
            }
            _oPiaoOut = oP;
            _oCustomer = oCus;
            _oCustomerType = oCusType;
            return "";
        }

        /// <summary>
        /// 刷新每行的金额,成本,利润.
        /// </summary>
        private void refresh_dgv_金额_成本_利润()
        {
            // A null cell converts to 0. For example, count 3, price 12.50 and cost price 8.40
            // give money 37.50, cost 25.20 and profit 12.30. Profit is rounded from the unrounded
            // difference.
            decimal n_数量; decimal n_单价; decimal n_成本价;
            n_数量 = 0; n_单价 = 0; n_成本价 = 0;
            for (int i = 0; i < this.dgv_Main.Rows.Count; i++)
            {
                DataGridViewRow r = this.dgv_Main.Rows[i];
                n_单价 = Convert.ToDecimal(r.Cells["n_Price"].Value);
                n_成本价 = Convert.ToDecimal(r.Cells["n_CostPrice"].Value);
                n_数量 = Convert.ToDecimal(r.Cells["n_Count"].Value);
                r.Cells["n_Money"].Value = Math.Round(n_数量 * n_单价, 2);
                r.Cells["n_Cost"].Value = Math.Round(n_数量 * n_成本价, 2);
                r.Cells["n_Profit"].Value = Math.Round(n_数量 * n_单价 - n_数量 * n_成本价, 2);
            }
        }

        /// <summary>
        /// 根据顾客,类型计算折扣
        /// </summary>
        /// <param name="oCustomer"></param>
        /// <param name="oCustomerType"></param>
        private string Get_顾客_折扣(Parameters.o_Customer oCustomer, Parameters.o_CustomerType oCustomerType)
        {
            decimal d折扣 = 0;

            // A customer ID below 1 gets no discount text at all.
            if (oCustomer.顾客ID < 1)
            {
                return "";
            }
            // In 按顾客 mode this shows the form's current customer type discount as a raw factor,
            // with no percent sign. It shows 1 when no type is loaded.
            if (Get_顾客折扣方式() == "按顾客")
            {
                return " 折扣:" + (_oCustomerType == null ? 1 : _oCustomerType.折扣);
            }
            if (oCustomerType == null) //类型不存在
            {
                return " 无折扣";
            }
            // The factor is shown as a percentage, e.g. 0.85 becomes "85%".
            d折扣 = oCustomerType.折扣 * 100;
            return " 折扣:" + d折扣.ToString("0") + "%";
        }

        /// <summary>
        /// 设置颜色:赠品行字体红色;单价列按修改销售价权限设置只读和背景色
        /// </summary>
        private void setRedColorRow_赠品()
        {
            foreach (DataGridViewRow r in this.dgv_Main.Rows)
            {
                if (r.IsNewRow)
                {
                    continue;
                }
                // A gift row, where n_IsPeiSong is 1, is drawn red and has its price locked and
                // greyed, whatever the user's price right is.
                if (Convert.ToInt32(r.Cells["n_IsPeiSong"].Value) == 1)
                {
                    r.DefaultCellStyle.ForeColor = Color.Red;
                    r.DefaultCellStyle.SelectionForeColor = Color.Red;
                    r.Cells["n_Price"].ReadOnly = true;
                    r.Cells["n_Price"].Style.BackColor = Color.FromArgb(224, 224, 224);
                }
                else
                {
                    // For other rows, the price cell is editable only with the right to change
                    // sales prices.
                    if (_IsHave_修改销售价权)
                    {
                        r.DefaultCellStyle.ForeColor = Color.Black;
                        r.DefaultCellStyle.SelectionForeColor = Color.Black;
                        r.Cells["n_Price"].ReadOnly = false;
                        r.Cells["n_Price"].Style.BackColor = Color.White;
                    }
                    else
                    {
                        r.DefaultCellStyle.ForeColor = Color.Black;
                        r.DefaultCellStyle.SelectionForeColor = Color.Black;
                        r.Cells["n_Price"].ReadOnly = true;
                        r.Cells["n_Price"].Style.BackColor = Color.FromArgb(224, 224, 224);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新销售票和顾客
        /// </summary>
        /// <param name="oPiaoOut"></param>
        /// <param name="oCustomer"></param>
        /// <param name="oCustomerType"></param>
        private void refresh_销售票和顾客(Parameters.o_Piao_Out oPiaoOut, Parameters.o_Customer oCustomer, Parameters.o_CustomerType oCustomerType)
        {
            // A null voucher leaves every control unchanged. When a voucher is given, oCustomer
            // must not be null.
            if (oPiaoOut == null)
            {
                return;
            }

            dtp_日期.Value = oPiaoOut.日期;
            txt_票号.Text = oPiaoOut.票号;
            cb_业务员.Text = oPiaoOut.业务员;
            cb_备注.Text = oPiaoOut.备注;
            txt_备注.Text = oPiaoOut.备注;
            txt_单据号.Text = oPiaoOut.票号;

            txt_业务员.Text = this.cb_业务员.Text;
            txt_日期.Text = dtp_日期.Value.ToString("yyyy-MM-dd");
            txt_顾客.Text = oCustomer.顾客名称 + Get_顾客_折扣(oCustomer, oCustomerType);

            int n;
            // Any type other than 销售出库 shows the return warehouse.
            if (_strOutLibType == "销售出库")
            {
                n = oPiaoOut.仓库ID;
            }
            else
            {
                n = oPiaoOut.退入仓库ID;
            }
            this.cb_仓库.SelectedValue = n;
            // Reads the combo text after setting its selection, so the field shows the warehouse
            // name.
            txt_仓库.Text = this.cb_仓库.Text;

            // An unsaved voucher with ID 0 stops before the detail query.
            if (oPiaoOut.销售票ID == 0)
            {
                return;
            }

            string str_条件 = "";
            if (Get_部门ID() != 0 && Is_按部门())
            {
                str_条件 = " and n_Dept=" + Get_部门ID().ToString();
            }
            DataSet ds = new Parameters.db_Zhang_Out().SelectBy_OutPiaoID(oPiaoOut.销售票ID.ToString());
            // The button is made visible only when detail rows exist. This method never hides it.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                this.btn_订单无批次单品.Visible = true;
            }
        }

    }
}
