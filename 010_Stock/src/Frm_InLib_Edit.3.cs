using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Parameters;
using Finance;
using Common;
using Frame;
using DevComponents.DotNetBar.Controls;
namespace Stock
{
    /// <summary>    

    /// 系统功能：库存管理-商品入库   

    /// </summary>
    public partial class Frm_InLib_Edit : FrmBaseSizeFrame
    {

        public Frm_InLib_Edit()
        {
            InitializeComponent();

            dgv_Main.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Main.GridColor = Color.FromArgb(198, 223, 254);
        }

        public Parameters.o_Piao_In _oPiaoInA
        {
            get { return _oPiaoIn; }
        }

        private void Frm_InLib_Edit_Load(object sender, EventArgs e)
        {
            new Frame.CommFun().InitDataGridView(dgv_Main);
            ReLoad();
        }

        /// <summary>
        /// 处理一行:增、改
        /// </summary>
        /// <param name="row"></param>
        /// <param name="editType"></param>
        private string saveRow(DataGridViewRow row, string editType)
        {
            Parameters.o_Zhang_In oZhang = new Parameters.o_Zhang_In();
            oZhang.Gid = Convert.ToInt64(getCellText(row.Cells["GID"]));
            oZhang.PiPeiID = Convert.ToInt64(getCellText(row.Cells["PiPeiID"]));
            oZhang.GoodsID = Convert.ToInt64(getCellText(row.Cells["GoodsID"]));
            oZhang.GoodsCount = Convert.ToDecimal(row.Cells["商品个数"].Value);
            oZhang.成本价 = Convert.ToDecimal(row.Cells["采购成本价"].Value);
            // The amount is recomputed from price times quantity and rounded to 2 places, so the
            // grid's amount cell is not used.
            oZhang.成本价金额 = Math.Round(oZhang.成本价 * oZhang.GoodsCount, 2);
            oZhang.批发价 = Convert.ToDecimal(row.Cells["采购单批发价"].Value);
            oZhang.FromSupplier = getCellText(row.Cells["FromSupplier"]);
            oZhang.Remark = getCellText(row.Cells["备注1"]);
            oZhang.FromLibID = Convert.ToInt64(getCellText(row.Cells["RuKuDanHao"]));
            oZhang.OperateDate = DateTime.Now;
            oZhang.GUID = getCellText(row.Cells["帐目GUID"]);
            oZhang.加工ID = Convert.ToInt64(row.Cells["加工ID"].Value);
            string s = Convert.ToString(row.Cells["InDate"].Value);
            // A blank date cell leaves InDate unset. A date that will not parse stops the save
            // before anything is written.
            if (s != "")
            {
                try
                {
                    oZhang.InDate = Convert.ToDateTime(s);
                }
                catch
                {
                    return "写入帐目表商品个数=" + s + " 时出错。";
                }
            }
            Boolean b = false;

            if (editType == "insert")
            {
                int newID = 0;
                b = Parameters.biz_Zhang_In.Add(oZhang, ref newID);
                // The new ID is written back to the row so that later saves of this row can refer
                // to the stored entry.
                row.Cells["GID"].Value = newID;
                if (b == false) return "失败!(执行Add_NowLib())";
            }
            if (editType == "update")
            {
                b = Parameters.biz_Zhang_In.Update(oZhang);
            }
            // The row is marked saved whatever the update call returned, and whenever editType is
            // neither value.
            row.Cells["操作步骤"].Value = "已保存";

            return "";
        }

        /// <summary>
        /// 得到Cell的文本
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private string getCellText(DataGridViewCell cell)
        {
            if (cell == null) return "";
            if (cell.Value == null) return "";
            return cell.Value.ToString();
        }

        /// <summary>
        /// 在表格当前行写入一个商品
        /// </summary>
        public void Add_一行商品(Parameters.o_Goods oGoods, o_NowLib oNowLib)
        {
            if (oGoods == null) return;

            // When the cursor is on the grid's placeholder new row, a real row is added first and
            // the cursor moves to it. With the placeholder last, the added row sits at RowCount -
            // 2.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                dgv_Main.Rows.Add();
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["GoodsCode"];
            }

            dgv_Main.CurrentRow.Cells["GoodsID"].Value = oGoods.GID;
            dgv_Main.CurrentRow.Cells["GoodsCode"].Value = oGoods.GoodsCode;
            dgv_Main.CurrentRow.Cells["GoodsName"].Value = oGoods.GoodsName;
            dgv_Main.CurrentRow.Cells["Type"].Value = oGoods.TypeName;
            dgv_Main.CurrentRow.Cells["尺寸"].Value = oGoods.尺寸;
            dgv_Main.CurrentRow.Cells["规格"].Value = oGoods.规格;
            dgv_Main.CurrentRow.Cells["机器颜色"].Value = oGoods.机器颜色;
            dgv_Main.CurrentRow.Cells["品牌"].Value = oGoods.品牌;
            dgv_Main.CurrentRow.Cells["单位"].Value = oGoods.单位;
            dgv_Main.CurrentRow.Cells["PicturePathFile"].Value = oGoods.PicturePathFile;
            dgv_Main.CurrentRow.Cells["备注1"].Value = "";

            Parameters.o_GoodsType oGoodsType = (Parameters.o_GoodsType)biz_GoodsType.GetOneByID(Common.CommClass.SysPath + biz_GoodsType.TableName, oGoods.Type, Common.CommFun.FileExtName);

            if (oGoodsType != null)
            {
                dgv_Main.CurrentRow.Cells["整车个数"].Value = oGoodsType.IsPin;
            }

            if (_PiaoType == enum_商品入库单类型.订单验收 || _PiaoType == enum_商品入库单类型.采购入库 || _PiaoType == enum_商品入库单类型.退货入库)
            {
                // With no stock record for these bill types, the line keeps only the product
                // fields and the blank remark set above.
                if (oNowLib == null) return;

                dgv_Main.CurrentRow.Cells["采购成本价"].Value = oNowLib.成本价;
                dgv_Main.CurrentRow.Cells["FromSupplier"].Value = oNowLib.FromSupplier;
                dgv_Main.CurrentRow.Cells["备注1"].Value = oNowLib.Remark;
                if (oNowLib.InDate != DateTime.MinValue)
                {
                    dgv_Main.CurrentRow.Cells["InDate"].Value = oNowLib.InDate;
                }
                dgv_Main.CurrentRow.Cells["加工ID"].Value = oNowLib.加工ID;
            }
            else if (_PiaoType == enum_商品入库单类型.手工入库)
            {
                dgv_Main.CurrentRow.Cells["采购成本价"].Value = oGoods.成本价;
                // The discount is applied only for manual receipts, and only when the discount
                // mode is by supplier and a supplier is set. The discount works from the product's
                // 进价, not from the cost price written just above.
                if (Common.CommClass.采购折扣方式 == enum_商品入库单类型.供应商折扣 && _oSupplier != null)
                {
                    set_采购折扣核算进价及金额(dgv_Main.CurrentRow.Index, oGoods.进价);
                }
            }
        }

        #region     折扣核算进价及金额
        /// <summary>
        /// Applies the supplier discount to a unit price and writes the discounted price and line
        /// amount into the given row. A stored discount of 0 is treated as no discount (factor 1).
        /// For example, price 100 with discount 0.85 and quantity 3 gives price 85 and amount 255.
        /// The amount is not rounded here.
        /// </summary>
        private void set_采购折扣核算进价及金额(int rowIndex, decimal dec_入库价格)
        {
            decimal n供应商折扣;
            if (_oSupplier.折扣 == 0)
            {
                n供应商折扣 = 1;
            }
            else
            {
                n供应商折扣 = _oSupplier.折扣;
            }
            dec_入库价格 = dec_入库价格 * n供应商折扣;

            string s商品个数;
            // An empty quantity cell counts as 1, so a fresh line shows an amount equal to its
            // unit price.
            if (dgv_Main.Rows[rowIndex].Cells["商品个数"].Value == null)
            {
                s商品个数 = "1";
            }
            else
            {
                s商品个数 = dgv_Main.Rows[rowIndex].Cells["商品个数"].Value.ToString();
            }
            decimal n商品个数 = Convert.ToDecimal(s商品个数);
            decimal n金额 = dec_入库价格 * n商品个数;

            dgv_Main.Rows[rowIndex].Cells["采购成本价"].Value = dec_入库价格;
            dgv_Main.Rows[rowIndex].Cells["采购成本金额"].Value = n金额;
        }
        #endregion 
    }
}
