/*
 * Handles the OK button of a batch-add-goods dialog. It checks the price and the input for the
 * current operation type. If both checks pass, it reads the price, quantity or batch text boxes
 * that belong to that type and passes them to a type-specific method that adds a row to the main
 * grid. Empty rows are then cleared from the grid. When a check fails, the dialog stays open.
 * Add_NewRow_采购_报损报溢 fills one new grid row from the goods record, and sets optional columns only
 * when the grid has them.
 */
using System;
using System.Windows.Forms;
using Parameters;
using Frame;

namespace Common
{
    public partial class FrmD_批量添加商品 : FrmBaseDialog
    {
        #region 操作
        void btn_Ok_Click(object sender, EventArgs e)
        {
            // The price check runs first, and the type-specific value check runs only if it
            // passes. A row is added only when both return true.
            if (check_销售_检查价格())
            {
                if (checkValue_批量添加商品(_strType))
                {
                    addNewRow_批量添加商品(_strType);
                    return;
                }
            }

            // Setting DialogResult to None stops the dialog from closing, so the user can correct
            // the input and press OK again.
            DialogResult = DialogResult.None;
            return;
        }

        private void addNewRow_批量添加商品(en_操作类型 _strType)
        {
            // Each local starts at zero or an empty string, and only the ones read in the chosen
            // switch case are used.
            Decimal deci_进价 = 0;
            Decimal deci_数量 = 0;
            String deci_批号 = "";

            Decimal deci_price = 0;
            Decimal deci_number = 0;

            Decimal deci_调库_number = 0;
            Decimal deci_tms_number = 0;

            Decimal deci_order_price = 0;
            Decimal deci_order_number = 0;

            Decimal deci_purchase_price = 0;
            Decimal deci_purchase_number = 0;

            // An operation type with no case here adds no row, but it still reaches Clear_空行
            // below.
            switch (_strType)
            {
                case en_操作类型.采购入库:
                case en_操作类型.采购退货:
                case en_操作类型.报损:
                case en_操作类型.报溢:
                    // The text is first turned into a number by DataType.strToDecimal and then
                    // converted to decimal.
                    deci_进价 = Convert.ToDecimal(DataType.strToDecimal(txt_进价_入库.Text));
                    deci_数量 = Convert.ToDecimal(DataType.strToDecimal(txt_数量_入库.Text));
                    deci_批号 = txt_批号_入库.Text;
                    Add_NewRow_采购_报损报溢(ref _dgv_Main, _oGoods, deci_进价, deci_数量, deci_批号, _oNowLib);
                    break;

                case en_操作类型.调库:
                    deci_调库_number = Convert.ToDecimal(DataType.strToDecimal(txt_数量_调库.Text));
                    Add_NewRow_调库(ref _dgv_Main, _oGoods, _oNowLib, deci_调库_number);
                    break;

                case en_操作类型.加工模板:
                    // 加工模板 reads its quantity from the same text box as 调库.
                    deci_tms_number = Convert.ToDecimal(DataType.strToDecimal(txt_数量_调库.Text));
                    Add_NewRow_加工模板(ref _dgv_Main, _oGoods, _oNowLib, deci_tms_number);
                    break;

                case en_操作类型.销售订单:
                    deci_order_price = Convert.ToDecimal(DataType.strToDecimal(txt_价格_订单.Text));
                    deci_order_number = Convert.ToDecimal(DataType.strToDecimal(txt_数量_订单.Text));
                    Add_NewRow_销售订单(ref _dgv_Main, _oGoods, _oNowLib, deci_order_price, deci_order_number);
                    break;

                case en_操作类型.采购订单:
                    // 采购订单 uses the same price and quantity boxes as 销售订单, but it passes no stock
                    // record to its row method.
                    deci_purchase_price = Convert.ToDecimal(DataType.strToDecimal(txt_价格_订单.Text));
                    deci_purchase_number = Convert.ToDecimal(DataType.strToDecimal(txt_数量_订单.Text));
                    Add_NewRow_采购订单(ref _dgv_Main, _oGoods, deci_purchase_price, deci_purchase_number);
                    break;

                case en_操作类型.销售出库:
                case en_操作类型.销售退货:
                    deci_price = Convert.ToDecimal(DataType.strToDecimal(txt_单价_出库.Text));
                    deci_number = Convert.ToDecimal(DataType.strToDecimal(txt_数量_出库.Text));
                    Add_NewRow_销售(ref _dgv_Main, _oGoods, _oNowLib, deci_price, deci_number, rb_赠品销售.Checked);

                    // The z callback runs only after a sale or sale-return row is added, and only
                    // if it is set.
                    if (null != z)
                    {
                        z();
                    }
                    break;
            }

            // Runs after every operation type, including types that added nothing.
            Clear_空行(ref _dgv_Main);
        }

        /// <summary>
        /// 添加新行
        /// </summary>
        private void Add_NewRow_采购_报损报溢(ref DataGridView dgv_Main, Parameters.o_Goods oGoods, Decimal deci_进价, Decimal deci_数量, String deci_批号, Parameters.o_NowLib oNowlib)
        {
            DataGridViewRow dgvr_New = null;
            Parameters.o_GoodsType oType = null;

            // A null goods record adds no row at all.
            if (null == oGoods)
            {
                return;
            }

            dgv_Main.Rows.Add();
            // The index assumes the grid keeps its trailing new-row placeholder. For example, with
            // 3 data rows, Add makes RowCount 5, and index 3 is the row just added.
            dgvr_New = dgv_Main.Rows[dgv_Main.RowCount - 2];

            if (dgv_Main.Columns.Contains("商品两级分类名称"))
            {
                // The category name is looked up with a filter string built from the goods' 分类编号.
                // If no match is found, the cell stays empty.
                oType = Parameters.biz_GoodsType.Query_oByCond("分类编号 = '" + oGoods.分类编号 + "'");
                if (oType != null)
                {
                    dgvr_New.Cells["商品两级分类名称"].Value = oType.名称;
                }
            }

            dgvr_New.Cells["商品id"].Value = oGoods.商品ID;

            if (dgv_Main.Columns.Contains("条码"))
            {
                dgvr_New.Cells["条码"].Value = oGoods.条码;
            }

            if (dgv_Main.Columns.Contains("商品分类id"))
            {
                dgvr_New.Cells["商品分类id"].Value = oGoods.分类编号;
            }

            dgvr_New.Cells["编号"].Value = oGoods.商家编码;
            dgvr_New.Cells["名称"].Value = oGoods.品名;
            dgvr_New.Cells["规格"].Value = oGoods.规格;
            dgvr_New.Cells["单位"].Value = oGoods.单位;
            dgvr_New.Cells["产地"].Value = oGoods.品牌;
            dgvr_New.Cells["商品原库名字"].Value = "";
            dgvr_New.Cells["大库"].Value = "";
            dgvr_New.Cells["进价"].Value = deci_进价;
            dgvr_New.Cells["数量"].Value = deci_数量;
            dgvr_New.Cells["批次"].Value = deci_批号;
            // The amount is price times quantity, so 2.5 × 4 gives 10.
            dgvr_New.Cells["金额"].Value = deci_进价 * deci_数量;

            // Without a stock record, the row stays in the grid with the 库存 cell left empty.
            if (oNowlib == null)
            {
                return;
            }

            if (dgv_Main.Columns.Contains("库存"))
            {
                dgvr_New.Cells["库存"].Value = oNowlib.数量;
            }
        }

        #endregion
    }
}
