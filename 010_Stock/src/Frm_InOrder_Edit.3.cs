/*
 * Drives an edit form for a purchase in-order, loaded in "新增", "修改" or "只读" mode. The Load handler
 * fetches the order and supplier, falling back to empty or default objects so that neither is null
 * afterwards. It then calls Init初始化通用外观 to fill the grid, totals and header fields. Load failures
 * only set _Is加载票时发生异常, and the Shown handler closes the form once it is visible. Add_一行商品 is
 * public and fills the current grid row with a chosen goods item.
 */
using System;
using System.Windows.Forms;
using Frame;
using DevComponents.DotNetBar;

using Parameters;
using Common;

namespace Stock
{
    public partial class Frm_InOrder_Edit : FrmBaseSizeFrame
    {
        // 读取权限
        public o_Piao_In_Order _oPiaoInOrderA 
        {
            get { return _oPiaoInOrder; } 
        }

        /// <summary>
        /// The list behind lst_回收项 starts empty for each form instance.
        /// </summary>
        public Frm_InOrder_Edit()
        {
            InitializeComponent();
            lst_回收项 = new System.Collections.Generic.List<DataGridViewRow>();
        }

        private void Frm_InLib_Edit_Load(object sender, EventArgs e)
        {
            #region 加载并初始化控件当前值

            if (_WindowState == "修改" || _WindowState == "只读")
            {
                _oPiaoInOrder = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(this._PiaoInOrderID);
                // Load does not close the form here; it only raises the flag, and
                // Frm_InLib_Edit_Shown closes the form after it appears.
                if (_oPiaoInOrder == null)
                {
                    MessageBox.Show("该单据不存在或已被删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _Is加载票时发生异常 = true;
                }
            }
            // This also catches a failed lookup above, so later code that reads _oPiaoInOrder
            // fields never gets a null order.
            if (_WindowState == "新增" || _oPiaoInOrder == null)
            {
                _oPiaoInOrder = new o_Piao_In_Order();
            }

            // 供应商预付款 必须先判断权限
            if (_WindowState == "只读")
            {
                this.btn_供应商预付款.Visible = false;
            }

            // New orders always get this type, so every new order hides the payment method and
            // amount columns.
            // 取得供应商,所有窗口均需要 _oSupplier
            if (_oPiaoInOrder.供应商ID > 0)
            {
                _oSupplier = (o_Supplier)biz_Supplier.Query_oByID(_oPiaoInOrder.供应商ID.ToString());
            }
            // Falls back first to the default supplier, then to an empty o_Supplier, so
            // Init初始化通用外观 can read _oSupplier.名称 without a null check.
            if (_oSupplier == null)
            {
                o_Supplier o默认供应商 = (o_Supplier)biz_Supplier.GetDefaultSupplier();
                if (o默认供应商 != null)
                {
                    _oSupplier = o默认供应商;
                }
                else
                {
                    _oSupplier = new o_Supplier();
                }
            }

            if (!Frame.fenverel_Code._testOk)
            {
                dgv_Main.Columns["进价"].ReadOnly = true;
            }
            if (!Common.testSomething._testHenHao)
            {
                btn_供应商.Visible = false;
                txt_供应商IME.MaxLength = 1;
            }
            #endregion

            // An empty string means success, and any other text is the message to show.
            string str_错误 = Init初始化通用外观();
            if (str_错误 != "")
            {
                MessageBox.Show(str_错误);
                _Is加载票时发生异常 = true;
            }

            if (_WindowState == "只读")
            {
                setControlsReadOnly();
            }
            SetSupplierInfo();

            // This is set even when _Is加载票时发生异常 was raised above.
            _Is_InitOk = true;
        }

        private void Frm_InLib_Edit_Shown(object sender, EventArgs e)
        {
            SetFirstFocus();
            if (_Is加载票时发生异常)
            {
                this.Close();
            }
        }

        private string Init初始化通用外观()
        {
            txt_供应商.Text = _oSupplier.名称;
            btn_回收站.Text = "回收站查看(&M)";
            btn_回收站.Tooltip = "查看已删除的明细行";
            dgv_Main.AutoGenerateColumns = false;

            // 加载明细帐 
            if (!Read_Zhang_To_Dgv(_oPiaoInOrder.订单票ID))
            {
                return "加载明细帐时出错！";
            }
            set_刷新合计();

            if (_WindowState == "修改" || _WindowState == "只读")
            {
                // refresh_票显示 queries the order again by 订单票ID and replaces _oPiaoInOrder with the
                // result before it fills the header controls.
                refresh_票显示();
            }

            if (_WindowState == "新增")
            {
                dtp_日期.Value = DateTime.Now;
                txt_票号.Text = Biz_Common.SelectMaxNum("s_piao_in", Biz_Common.CurrentDate());
                txt_经办人.Text = cb_经办人.Text;
                cb_备注.Text = "";
                txt_备注.Text = "";
                cb_仓库.Text = "请选择";
                // A nonzero LimitLibID preselects that warehouse. txt_仓库 then copies whatever text
                // the combo shows, which is "请选择" if nothing was selected.
                if (global_Set.LimitLibID != 0)
                {
                    cb_仓库.SelectedValue = global_Set.LimitLibID;
                }
                txt_仓库.Text = cb_仓库.Text;
                txt_单据号.Text = _oPiaoInOrder.单据号;
            }
            return "";
        }

        private void refresh_票显示()
        {
            if (_oPiaoInOrder == null)
            {
                return;
            }
            int int_票ID = _oPiaoInOrder.订单票ID;
            o_Piao_In_Order oPiao = (o_Piao_In_Order)biz_Piao_In_Order.Query_oByID(int_票ID.ToString());
            if (oPiao == null)
            {
                return;
            }
            _oPiaoInOrder = oPiao;

            txt_票号.Text = _oPiaoInOrder.票号;
            dtp_日期.Value = _oPiaoInOrder.录入日期;
            // DateTimePicker rejects dates below its MinDate, so an unset DateTime.MinValue is
            // skipped and the picker keeps its current value.
            if (_oPiaoInOrder.交货日期 != DateTime.MinValue)
            {
                dtp_交货日期.Value = _oPiaoInOrder.交货日期;
            }
            txt_经办人.Text = cb_经办人.Text = _oPiaoInOrder.经办人;
            txt_单据号.Text = _oPiaoInOrder.单据号;
            cb_备注.Text = _oPiaoInOrder.备注;
            txt_备注.Text = _oPiaoInOrder.备注;

            // An ID of 0 or less means no warehouse, and both controls show the "请选择" placeholder.
            if (_oPiaoInOrder.仓库ID > 0)
            {
                cb_仓库.SelectedValue = _oPiaoInOrder.仓库ID;
                txt_仓库.Text = cb_仓库.Text;
            }
            else
            {
                cb_仓库.Text = "请选择";
                txt_仓库.Text = "请选择";
            }
        }

        // 添加商品行
        public void Add_一行商品(o_Goods oGoods, decimal dec_库存数量)
        {
            if (oGoods == null)
            {
                return;
            }
            #region 条件适当则添加商品行
            // Rows.Add places the new row before the trailing new-row placeholder. With 3 rows
            // before the call, there are 4 after it, so index 4 − 2 = 2 is the added row.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                // 插入一行
                dgv_Main.Rows.Add();
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["商家编码"];
            }

            Set_商品列(dgv_Main.CurrentRow, oGoods);
            dgv_Main.CurrentRow.Cells["进价"].Value = oGoods.默认进价;
            dgv_Main.CurrentRow.Cells["库存数量"].Value = dec_库存数量;
            #endregion

            // A nonzero 采购折扣 recalculates the row's price and amount from the default price just
            // written.
            if (this._oSupplier != null && this._oSupplier.采购折扣 != 0)
            {
                set_采购折扣核算进价及金额(dgv_Main.CurrentRow.Index, oGoods.默认进价);
            }
        }
    }
}
