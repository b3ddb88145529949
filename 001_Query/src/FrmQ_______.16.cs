/*
 * Event handlers for part of the sales order query form: a customer picker fills the
 * purchase-detail filter, two query events reload the order and detail data, and the print button
 * loads the selected order and prints it.
 */
using System;
using System.Windows.Forms;
using Common;
using Parameters;
using Frame;
using Frame.MyControls;

namespace Query
{
    /// <summary>
    /// 销售订单查询 销售订单综合查询 
    /// </summary>
    public partial class FrmQ_销售订单查询 : FrmBaseFrame
    {
        /// <summary>
        /// 客户单位总和查询_按客户分类_明细表 选择客户单位事件
        /// </summary>
        private void btn_顾客_采购明细_Click(object sender, EventArgs e)
        {
            #region 查询条件

            #region 单位

            // The chooser opens modally with adding customers turned off; if it closes with no
            // customer, the earlier selection and text are left unchanged.
            FrmD_ChooseCustomer _FrmD_ChooseCustomer = new FrmD_ChooseCustomer();
            _FrmD_ChooseCustomer._Allow_添加顾客 = false;
            _FrmD_ChooseCustomer.ShowDialog();
            if (_FrmD_ChooseCustomer.oCustomer != null)
            {
                // The chosen customer is kept in the _oCustomer field and shown in the text box
                // through its ToString.
                _oCustomer = _FrmD_ChooseCustomer.oCustomer;
                txt_顾客_采购明细.Text = _oCustomer.ToString();
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// 销售单 查询条件 拼音码事件 
        /// </summary>
        private void txt_拼音码_TextChanged(object sender, EventArgs e)
        {
            txt_拼音码.Text = txt_拼音码.Text.ToString();
        }

        /// <summary>
        /// 用户销售明细 查询条件 拼音码事件 
        /// </summary>
        private void txt_拼音码_销售明细_TextChanged(object sender, EventArgs e)
        {
            txt_拼音码_销售明细.Text = txt_拼音码_销售明细.Text.ToString();
        }

        /// <summary>
        /// 销售订单信息 查询事件
        /// </summary>
        private void Query_销售单_MagicQuery查询事件()
        {
            RefreshData_Piao();
        }

        /// <summary>
        /// 销售明细 查询事件
        /// </summary>
        private void Query_销售明细_MagicQuery查询事件()
        {

            RefreshData_AllMingXi();

        }

        /// <summary>
        /// 打印销售单 事件
        /// </summary>
        private void btn_打印_Click(object sender, EventArgs e)
        {
            if (dgv_票.RowCount < 0)
            {
                return;
            }
            if (dgv_票.CurrentRow != null)
            {
                // The selected row's 主ID cell is converted to an int, so "12" gives 12; only
                // values of 1 or more go on to the lookup.
                int i = Convert.ToInt32(dgv_票.CurrentRow.Cells["主ID"].Value.ToString());
                if (i >= 1)
                {
                    // The order is loaded by that ID, and printing uses its 订单票ID; a null result
                    // shows an error box and stops.
                    Parameters.o_Piao_Out_Order oo = biz_Piao_Out_Order.Query_oByID(i.ToString());
                    if (oo == null)
                    {
                        MessageBox.Show("销售单对象出错", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    ToPrint.print_销售订单打印(oo.订单票ID);
                }
            }
        }
    }
}
