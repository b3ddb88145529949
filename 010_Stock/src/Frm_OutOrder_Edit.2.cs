/*
 * Loads the sales order to edit, or starts a new draft, and resolves its customer and customer
 * type. It then sets grid columns and buttons from the operator's rights, fills grid rows from
 * goods records and saves rows as order entries. Load runs before Shown and records a failed load
 * in _Is加载票时发生异常; Shown then closes the form. _oPiaoOutOrder, _oCustomer and _WindowState are set
 * during Load and read by the later handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;
using System.Drawing;
using RightManage;
namespace Stock
{
    /// <summary>
    /// 描述: 新增、编辑 销售 
    /// </summary>
    public partial class Frm_OutOrder_Edit : Frame.FrmBaseSizeFrame
    {
        /// <summary>
        /// 要编辑的票
        /// </summary>
        public Parameters.o_Piao_Out_Order _oPiaoOutOrderA { get { return _oPiaoOutOrder; } }

        public Frm_OutOrder_Edit()
        {
            InitializeComponent();

            //集合 初始化
            this._lst_回收项 = new List<DataGridViewRow>();
            // Both collections are created empty here, before Load or any grid handler runs.
            this.deleted_帐 = new ArrayList();
        }

        private void Frm_OutLib_Edit_Load(object sender, EventArgs e)
        {
            //1.加载 要编辑、查看的票
            if (_WindowState == "修改" || _WindowState == "只读")
            {
                // If the order is not found, an error is shown and the failure flag is set, but
                // Load goes on. Step 2 sees the null order and creates a draft, so the later steps
                // still have an object to read; Shown closes the form afterwards.
                _oPiaoOutOrder = Parameters.biz_Piao_Out_Order.Query_oByID(_PiaoOutID);
                if (null == _oPiaoOutOrder)
                {
                    MessageBox.Show("未找到该销售单！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _Is加载票时发生异常 = true;
                }
            }

            //2.新票
            if (_WindowState == "新增" || null == _oPiaoOutOrder)
            {
                // This covers both 新增 mode and a failed lookup in 修改 or 只读 mode.
                _oPiaoOutOrder = new Parameters.o_Piao_Out_Order();
                _oPiaoOutOrder.状态 = "草稿";
            }

            //3.预收款 权限
            if (_WindowState == "只读"
                || Parameters.biz_Right.os_NowOperatorRights?.HaveRight("业务权限", "顾客预收款") != true)
            {
                // The `?.` with `!= true` means a missing rights object counts the same as lacking
                // the right.
                this.btn_顾客预收款.Enabled = false;
            }

            // Only draft orders get editable price and discount columns. New orders are
            // always set to 草稿 above.
            if (_oPiaoOutOrder.状态 == "草稿")
            {
                this.dgv_Main.Columns["售价"].ReadOnly = false;
                this.dgv_Main.Columns["折扣"].ReadOnly = false;
            }

            //4.顾客
            if (_oPiaoOutOrder.顾客ID > 0)
            { this._oCustomer = Parameters.biz_Customer.Query_oByID(this._oPiaoOutOrder.顾客ID.ToString()); }

            // This runs when the order has no customer ID above 0 or when the lookup returned
            // null. It falls back to the default customer, then to an empty customer, so
            // _oCustomer is never null after this block.
            if (this._oCustomer == null)
            {
                Parameters.o_Customer oCustomer = Parameters.biz_Customer.GetDefaultCustomer();
                if (null == oCustomer)
                {
                    this._oCustomer = new Parameters.o_Customer();
                }
                else
                {
                    this._oCustomer = oCustomer;
                }
            }

            //5.顾客类型
            if (this._oCustomer.顾客类型ID <= 0)
            {
                // A type ID of 0 or less means the customer has no type, and _oCustomerType stays
                // null.
                this._oCustomerType = null;
            }
            else
            {
                this._oCustomerType = Parameters.biz_CustomerType.Query_oByID(this._oCustomer.顾客类型ID.ToString());
            }

            //6.正文内容
            _isHave_修改销售价权 = Parameters.biz_Right.os_NowOperatorRights?.HaveRight("业务权限", "修改销售价") == true;
            // A null rights object counts as lacking the right. Without it, the 售价 column is
            // hidden and greyed.
            if (!_isHave_修改销售价权)
            {
                this.dgv_Main.Columns["售价"].Visible = _isHave_修改销售价权;
                this.dgv_Main.Columns["售价"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }

            //7.通用外观
            string strError = Init初始化通用外观();
            // An empty string means the common setup succeeded. Any other text is shown as the
            // error and marks the load as failed.
            if (strError != "")
            {
                MessageBox.Show(strError, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _Is加载票时发生异常 = true;
            }

            //8.单据状态
            if (this._WindowState == "只读")
            {
                setControlsReadOnly();
            }

            // This is set at the end of Load, even when a load failure was flagged.
            this._IsInitOk = true;
        }

        private void Frm_OutLib_Edit_Shown(object sender, EventArgs e)
        {
            // The grid takes focus first. In editable modes the customer box takes it next, and in
            // 修改 mode focus moves back to the last grid row.
            this.dgv_Main.Focus();

            if (_WindowState != "只读")
            {
                this.txt_顾客IME.Focus();
                this.txt_顾客IME.Select();
            }

            if (_WindowState == "修改")
            {
                this.dgv_Main.Select();
                this.dgv_Main.CurrentCell = this.dgv_Main.Rows[this.dgv_Main.Rows.Count - 1].Cells["拼音码"];
            }

            if (_Is加载票时发生异常)
            {
                // Closing happens here, after the form is shown, because Load has already
                // displayed the error.
                this.Close();
            }
        }

        public void Add_一行商品(Parameters.o_Goods oGoods)
        {
            if (null == oGoods)
            {
                return;
            }

            // When the cursor is on the new-row placeholder, a real row is added and the cursor
            // moves to it. For example, with 2 data rows plus the placeholder there are 3 rows;
            // after Add there are 4, and index 2 is the added row.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                dgv_Main.Rows.Add();
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["拼音码"];
            }

            dgv_Main.CurrentRow.Cells["商品ID"].Value = oGoods.商品ID;
            dgv_Main.CurrentRow.Cells["拼音码"].Value = oGoods.拼音码;
            dgv_Main.CurrentRow.Cells["品名"].Value = oGoods.品名;
            dgv_Main.CurrentRow.Cells["规格"].Value = oGoods.规格;
            dgv_Main.CurrentRow.Cells["商家编码"].Value = oGoods.商家编码;
            dgv_Main.CurrentRow.Cells["单位"].Value = oGoods.单位;
            dgv_Main.CurrentRow.Cells["条码"].Value = oGoods.条码;
            dgv_Main.CurrentRow.Cells["品牌"].Value = oGoods.品牌;
            dgv_Main.CurrentRow.Cells["零售价"].Value = oGoods.零售价.ToString("0.00");
            dgv_Main.CurrentRow.Cells["普通限价"].Value = oGoods.普通限价;
            dgv_Main.CurrentRow.Cells["最低限价"].Value = oGoods.最低限价;

            //顾客 价格 刷新
            int int_顾客ID = _oCustomer.顾客ID;
            // The price depends on both the customer and the goods. The grid shows it rounded to 2
            // places, but the discount below uses the unrounded value.
            decimal dec_销售基价 = Parameters.ShangPin.售价.Compute_销售价格(int_顾客ID.ToString(), oGoods.商品ID.ToString());
            dgv_Main.CurrentRow.Cells["售价"].Value = Math.Round(dec_销售基价, 2);
            dgv_Main.CurrentRow.Cells["数量"].Value = 1;

            //商品类别
            dgv_Main.CurrentRow.Cells["分类"].Value = oGoods.分类编号;

            decimal dec_折扣;
            // With a 参考售价 of 0 the discount is 1; otherwise it is price ÷ 参考售价, for example 80 ÷
            // 100 = 0.8.
            if (oGoods.参考售价 == 0)
            {
                dec_折扣 = 1;
            }
            else
            {
                dec_折扣 = dec_销售基价 / oGoods.参考售价;
            }
            dgv_Main.CurrentRow.Cells["折扣"].Value = dec_折扣;

            //库存
            decimal dec = Parameters.biz_NowLib.QueryShuLiang_ByCond(" and GoodsID = " + oGoods.商品ID.ToString());
            // The stock cell shows the quantity queried with a condition built from the goods ID.
            dgv_Main.CurrentRow.Cells["库存数量"].Value = dec;
        }

        //封装 泛型处理 成 字符类型
        private string getCellText(DataGridViewCell cell)
        {
            // Null cells and null values both give "", which saveRow treats as "no ID".
            if (null == cell)
            { return ""; }

            if (null == cell.Value)
            { return ""; }
            return cell.Value.ToString();
        }

        private bool saveRow(DataGridViewRow row, string editType)
        {
            Parameters.o_Zhang_Out_Order zhang = new Parameters.o_Zhang_Out_Order();
            bool isOk = false;

            // An empty ID cell becomes 0, for example on a row that has never been saved.
            // Convert.ToDecimal turns a null price, quantity or discount into 0.
            zhang.订单帐ID = Convert.ToInt32(getCellText(row.Cells["订单帐ID"]) == "" ? "0" : getCellText(row.Cells["订单帐ID"]));
            zhang.订单票ID = Convert.ToInt32(getCellText(row.Cells["订单票ID"]) == "" ? "0" : getCellText(row.Cells["订单票ID"]));
            zhang.商品ID = Convert.ToInt32(getCellText(row.Cells["商品ID"]) == "" ? "0" : getCellText(row.Cells["商品ID"]));
            zhang.售价 = Convert.ToDecimal(row.Cells["售价"].Value);
            zhang.数量 = Convert.ToDecimal(row.Cells["数量"].Value);
            zhang.折扣 = Convert.ToDecimal(row.Cells["折扣"].Value);

            // 备注 is only copied when the cell has a value; otherwise the new entity keeps its
            // default.
            if (null != row.Cells["备注"].Value)
            {
                zhang.帐备注 = row.Cells["备注"].Value.ToString();
            }

            if (editType == "新增")
            {
                int ID = 0;
                // Add returns the new entry ID by ref. The ID is written into the row before the
                // result is checked, and a failed add returns false without marking the row.
                isOk = Parameters.biz_Zhang_Out_Order.Add(zhang, ref ID);
                row.Cells["订单帐ID"].Value = ID;
                if (!isOk)
                {
                    return false;
                }
            }

            if (editType == "修改")
            {
                // For 修改 the update goes through db_Zhang_Out_Order. Every case except a failed 新增
                // then marks the row 已保存 and returns true.
                isOk = new Parameters.db_Zhang_Out_Order().Update(zhang);
            }

            row.Cells["要保存吗"].Value = "已保存";
            return true;
        }
    }
}
