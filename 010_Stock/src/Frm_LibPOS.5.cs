/*
 * Adds goods to the POS sales grid from a typed code or barcode. The lookup tries the normal stock
 * condition first and falls back to the electronic-scale condition. It shows the picker grid
 * dgv_Goods when several stock rows match, or when the first match has a zero price and the user
 * may not edit prices. Otherwise, or when Enter is pressed in the picker,
 * ChooseCurrentGood_AddNewRow adds a new row or raises the quantity of a matching row.
 * check_POS销售不允许使用序列号商品 rejects sales rows whose goods need a serial number.
 */
using Parameters;
using System;
using System.Data;
using System.Windows.Forms;
using Common;
using DevComponents.DotNetBar;

namespace Stock
{
    /// <summary>
    /// POS 销售
    /// </summary>
    public partial class Frm_LibPOS : Frame.FrmBaseFrame
    {
        /// <summary>
        /// 以商品编码或条码,查询商品,并选择添加商品
        /// </summary>
        private void ChooseGoods_商品编码或条码()
        {
            string strCondition = "";
            string strCondition_电子秤 = "";
            System.Data.DataSet ds = null;
            string str_提示信息 = "";
            int int_商品ID;
            int int_库存ID;

            //因打印标签原因,更改商品编码时为电子秤商品类型
            _is_电子秤商品_当前商品 = false;
            _deci_电子称总金额_当前商品 = 0;
            _deci_电子称单价_当前商品 = 0;

            // An empty code box does nothing, so pressing Enter with no input is ignored.
            if (txt_商品编码.Text.Trim() == "")
            {
                return;
            }

            strCondition = return_非电子称条件();
            if (strCondition == "")
            {
                return;
            }

            ds = null;
            ds = new Parameters.db_NowLib().GetNowLibByCond(strCondition);

            // The scale barcode condition is tried only when the normal condition finds no stock
            // rows. A non-empty message from it stops the lookup.
            if (ds == null || ds.Tables == null || ds.Tables[0].Rows.Count == 0)
            {
                str_提示信息 = "";
                strCondition_电子秤 = return_电子称条件(ref str_提示信息);
                if (str_提示信息 != "")
                {
                    MessageBox.Show(str_提示信息);
                    return;
                }

                if (strCondition_电子秤 != "")
                {
                    ds = new Parameters.db_NowLib().GetNowLibByCond(strCondition_电子秤);
                }
            }

            // With no match at all, the text is selected so the next scan replaces it.
            if (ds == null || ds.Tables == null || ds.Tables[0].Rows.Count <= 0)
            {
                panel_GoodsList.Visible = false;
                txt_商品编码.SelectAll();
                txt_商品编码.Focus();
                return;
            }

            dgv_Goods.DataSource = ds.Tables[0];
            // Setting the current cell makes CurrentRow point to row 0, which is the row read
            // below when only one row matched.
            dgv_Goods.CurrentCell = dgv_Goods.Rows[0].Cells["产品编号"];

            //多行匹配,或卖价为空且无修改销售价权时,出现选择框
            if (dgv_Goods.RowCount > 1
                || (get_通过计算获取商品卖价(Param.Param_Int32(dgv_Goods.Rows[0].Cells["ID_商品"].Value.ToString())) == 0
                    && !_IsHave_修改销售价权))
            {
                panel_GoodsList.Visible = true;
                dgv_Goods.Focus();
                return;
            }

            int_商品ID = Param.Param_Int32(dgv_Goods.CurrentRow.Cells["ID_商品"].Value.ToString());
            int_库存ID = Param.Param_Int32(dgv_Goods.CurrentRow.Cells["ID_库存"].Value.ToString());

            ChooseCurrentGood_AddNewRow(int_商品ID, int_库存ID);
            set_刷新合计();
        }

        /// <summary>
        /// 计算所得会员的价格
        /// </summary>
        /// <param name="ID_商品"></param>
        private decimal get_通过计算获取商品卖价(int ID_商品)
        {
            // The price depends on the customer's 顾客类型ID. With no customer selected, an empty type
            // string is passed instead.
            decimal deci = (_oCustomer != null)
                 ? FrmExchangeRateSettingController.GetActualExchangeRate(_oCustomer.顾客类型ID.ToString(), ID_商品.ToString())
                 : FrmExchangeRateSettingController.GetActualExchangeRate("", ID_商品.ToString());
            return deci;
        }

        /// <summary>
        /// 将当前商品添加至销售列表
        /// </summary>
        /// <param name="int_商品ID"></param>
        /// <param name="int_库存ID"></param>
        private void ChooseCurrentGood_AddNewRow(int int_商品ID, int int_库存ID)
        {
            Parameters.o_Goods oGoods;
            Parameters.o_NowLib oNowLib;
            decimal deciSalePrice = 0;
            string strRemark = "";
            int int_单行上次序号 = 0;
            int int_库存记录ID = 0;
            int int_行序号 = 0;

            decimal deci_数量 = 1;
            decimal deci_电子称单价_当前行使用 = 0;
            decimal deci_已有数量_当前行使用 = 0;
            decimal deci_临时增加数量 = 0;
            string str_会员等级 = "";
            string str_不允许出库的消息提示 = "";

            oGoods = Parameters.biz_Goods.Query_oByID(int_商品ID.ToString());
            if (oGoods == null)
            {
                MessageBox.Show(string.Format("该库存单号的原记录已被删除", int_商品ID));
                return;
            }

            oNowLib = null;
            deciSalePrice = 0;
            strRemark = "";
            int_单行上次序号 = 0;
            int_库存记录ID = 0;

            // When stock is tracked (不计算库存 is 0), a stock record is required, and its 备注 and 库存ID
            // become part of the row-matching key. Untracked goods use 0 and empty values.
            if (oGoods.不计算库存 == 0)
            {
                oNowLib = Parameters.biz_NowLib.Query_oByID(int_库存ID.ToString());
                if (oNowLib == null)
                {
                    MessageBox.Show("该商品的库存记录不存在！");
                    return;
                }

                //用库存中的现售价作为单价
                deciSalePrice = oGoods.零售价;
                strRemark = oNowLib.备注;
                int_单行上次序号 = 0;
                int_库存记录ID = oNowLib.库存ID;
            }

            deci_数量 = 1;
            deci_电子称单价_当前行使用 = 0;

            // A scale item needs a positive unit price. The scanned price comes first, and the
            // computed member price is the fallback.
            if (Frame.global_Set.is_启用电子秤 && _is_电子秤商品_当前商品)
            {
                if (_deci_电子称单价_当前商品 > 0)
                {
                    deci_电子称单价_当前行使用 = _deci_电子称单价_当前商品;
                }
                else
                {
                    //获取计算的商品单价,带入卖价计算
                    str_会员等级 = (_oCustomer != null) ? _oCustomer.顾客类型ID.ToString() : "";
                    deci_电子称单价_当前行使用 = Math.Abs(FrmExchangeRateSettingController.GetActualExchangeRate(str_会员等级, int_商品ID.ToString()));
                }

                if (deci_电子称单价_当前行使用 <= 0)
                {
                    MessageBox.Show("电子秤商品单价无效,不允许添加！");
                    return;
                }

                // For example, a scanned total of 12.50 and a unit price of 5.00 give a quantity
                // of 2.5.
                deci_数量 = _deci_电子称总金额_当前商品 / deci_电子称单价_当前行使用;
            }

            // A negative index means no existing row matches this goods, stock record, price and
            // remark.
            int_行序号 = Get_已有行序号(dgv_Main, oGoods.商品ID, int_库存记录ID, int_单行上次序号, deciSalePrice, strRemark);

            // When addGoodsType is "新增行", every scan makes its own row even if a matching row
            // exists.
            if (int_行序号 < 0 || Frame.global_Set.addGoodsType == "新增行")
            {
                //新增行
                AddNewRow(
                    oNowLib,
                    oGoods,
                    lb_状态.Text == "退货" ? new decimal(-1) : deci_数量,
                    deci_电子称单价_当前行使用);

                // The new row is taken to be the last grid row, and the stock check below uses
                // that index.
                int_行序号 = dgv_Main.RowCount - 1;
            }
            else
            {
                // Scale rows carry a weight-derived quantity, so they are never merged with an
                // existing row.
                if (_is_电子秤商品_当前商品)
                {
                    MessageBox.Show("电子秤商品不允许在已有行上叠加数量！");
                    return;
                }

                deci_已有数量_当前行使用 = Param.Param_Deci(this.dgv_Main.Rows[int_行序号].Cells["数量"].Value.ToString());
                // The increment is -1 in return mode and 1 otherwise, adjusted by Get_加权.
                deci_临时增加数量 = Get_加权(lb_状态.Text == "退货" ? -1 : 1);
                ModifyAmount(int_行序号, deci_已有数量_当前行使用 + deci_临时增加数量);
            }

            str_不允许出库的消息提示 = "";
            // The check runs only when negative stock is disallowed. It only shows a message, and
            // the row that was added or changed stays in the grid.
            if (!Frame.global_Set.Allow产生负库存)
            {
                str_不允许出库的消息提示 = Check_指定行数量超过库存(int_行序号);
                if (str_不允许出库的消息提示 != "")
                {
                    MessageBox.Show(str_不允许出库的消息提示);
                }
            }

            // The picker is cleared and hidden, and the code box is emptied, ready for the next
            // scan.
            dgv_Goods.DataSource = null;
            panel_GoodsList.Visible = false;
            txt_商品编码.Text = "";
            txt_商品编码.Focus();
        }

        /// <summary>
        /// 新增一行商品
        /// </summary>
        private bool AddNewRow(
            Parameters.o_NowLib oNowLib,
            Parameters.o_Goods oGoods,
            decimal deci_数量,
            decimal deci_电子称单价_当前行使用)
        {
            // After adding the row, this resets the picker and selects the code box.
            // ChooseCurrentGood_AddNewRow then resets them again.
            Add_一行商品(oGoods, oNowLib, deci_数量, deci_电子称单价_当前行使用);

            dgv_Goods.DataSource = null;
            panel_GoodsList.Visible = false;
            txt_商品编码.SelectAll();
            txt_商品编码.Focus();

            return true;
        }

        /// <summary>
        /// 按Return键查询
        /// </summary>
        private void txt_商品编码_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the code box runs the lookup and add path.
            if (e.KeyCode == Keys.Return)
            {
               
                    ChooseGoods_商品编码或条码();
                
            }
        }

        /// <summary>
        /// 添加商品列表中,按Return键选中商品至销售列表中
        /// </summary>
        private void dgv_Goods_KeyDown(object sender, KeyEventArgs e)
        {
            decimal deci_临时售价 = 0;
            int int_商品ID = 0;
            int int_库存ID = 0;

            if (e.KeyCode == Keys.Return)
            {
                // Choosing from the picker is refused until a customer is selected.
                if (_oCustomer == null)
                {
                    MessageBox.Show("请先选择客户！");
                    return;
                }

                deci_临时售价 = get_通过计算获取商品卖价(Param.Param_Int32(dgv_Goods.CurrentRow.Cells["ID_商品"].Value.ToString()));

                if (!_IsHave_修改销售价权)
                {
                    // Without permission to edit the sale price, goods whose computed price is
                    // zero cannot be added.
                    if (deci_临时售价 == 0)
                    {
                        //-----商品添加错误信息提示-
                        MessageBox.Show("商品添加错误：当前客户会员等级下,该商品卖价设置为空的,不允许添加！");
                        return;
                    }
                }

                int_商品ID = Param.Param_Int32(dgv_Goods.CurrentRow.Cells["ID_商品"].Value.ToString());
                int_库存ID = Param.Param_Int32(dgv_Goods.CurrentRow.Cells["ID_库存"].Value.ToString());

                ChooseCurrentGood_AddNewRow(int_商品ID, int_库存ID);
                set_刷新合计();
            }
        }

        /// <summary>
        /// 获取验证结果
        /// </summary>
        private string check_POS销售不允许使用序列号商品()
        {
            Parameters.o_Goods o;
            int int_库存ID = 0;
            string str_错误信息 = "";
            string[] str_;

            // The first failing row ends the scan with its message. An empty return means every
            // row passed.
            foreach (DataGridViewRow r in dgv_Main.Rows)
            {
                // The grid's placeholder row for new entries has no goods and is skipped.
                if (r.IsNewRow)
                {
                    continue;
                }

                // the goods of the line (looked up as goods below; the sales grid keeps them under 商品ID)
                int_库存ID = Param.Param_Int32(Convert.ToString(r.Cells[sDgvColName.商品ID].Value));

                o = Parameters.biz_Goods.Query_oByID(int_库存ID.ToString());

                if (o == null)
                {
                    str_错误信息 = string.Format("该库存单号的原记录已被删除", int_库存ID);
                    return str_错误信息;
                }

                // Only goods with 启用序列号 equal to 1 are blocked. All other goods pass.
                if (o.启用序列号 != 1)
                {
                    continue;
                }

                // The message reads as merchant code, name and spec joined by dashes, followed by
                // the reason.
                str_ = new string[6];
                str_[0] = o.商家编码;
                str_[1] = "-";
                str_[2] = o.品名;
                str_[3] = "-";
                str_[4] = o.规格;
                str_[5] = "禁止:POS销售；未输入产品序列号";
                str_错误信息 = string.Concat(str_);
                return str_错误信息;
            }
            return "";
        }
    }
}
