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

        public Frm_InOrder_Edit()
        {
            InitializeComponent();
            base.InitEdit();
        }

        private void Frm_InLib_Edit_Load(object sender, EventArgs e)
        {
            #region 加载并初始化控件当前值
            new CommFun().myDataGridView_SetFormat(this.dgv_Main);

            if (_WindowState == "修改" || _WindowState == "查看")
            {
                _oPiaoInOrder = (o_Piao_In_Order)Read.o_Piao_In_Order(this._PiaoInOrderID);
                if (_oPiaoInOrder == null)
                {
                    MessageBox.Show("该单据不存在或已被删除！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _Is加载票时发生异常 = true;
                }
            }
            // Also reached when an edit or view target was not found, so the rest of Load always
            // works on a non-null order; the form still closes in Shown because of the error flag.
            if (_WindowState == "添加" || _oPiaoInOrder == null)
            {
                _oPiaoInOrder = new o_Piao_In_Order();
                _oPiaoInOrder.PiaoType = "综合财务";
            }

            // 供应商预付款 必须先判断权限
            if (_WindowState == "查看" || !qx.判断权限(qx.当前用户, "供应商预付款", "查看"))
            {
                this.btn_供应商预付款.Visible = false;
            }

            // New orders always get this type, so every new order hides the payment method and
            // amount columns.
            if (string.Compare(_oPiaoInOrder.PiaoType, "综合财务") == 0)
            {
                dgv_Main.Columns["付款方式"].Visible = dgv_Main.Columns["付款金额"].Visible = false;
            }

            // 取得供应商,所有窗口均需要 _oSupplier
            if (_oPiaoInOrder.供应商IME > 0)
            {
                _oSupplier = (o_Supplier)Read.o_Supplier(_oPiaoInOrder.供应商IME.ToString());
            }
            // Supplier fallback order: the order's own supplier, then the default supplier, then
            // an empty object, so later code such as Init初始化通用外观 can read _oSupplier without a
            // null check.
            if (_oSupplier == null)
            {
                o_Supplier o默认供应商 = (o_Supplier)Read.o_Supplier_Default();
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
                dgv_Main.Columns["进价"].ReadOnly = dgv_Main.Columns["上次进价"].ReadOnly = true;
            }
            if (!Common.testSomething._testHenHao)
            {
                btn_供应商.Visible = false;
                txt_供应商IME.MaxLength = 1;
            }
            #endregion

            string str_错误 = Init初始化通用外观();
            if (str_错误 != "")
            {
                MessageBox.Show(str_错误);
                _Is加载票时发生异常 = true;
            }

            if (_WindowState == "查看")
            {
                setControlsReadOnly();
            }
            SetSupplierInfo();

            // Set even when a load error was flagged; the error flag, not this one, decides
            // whether the form closes.
            _Is_InitOk = true;
        }

        private void Frm_InLib_Edit_Shown(object sender, EventArgs e)
        {
            SetFirstFocus();
            // Load only records failures; the close happens here, after the form has been shown.
            if (_Is加载票时发生异常)
            {
                this.Close();
            }
        }

        private string Init初始化通用外观()
        {
            txt_供应商.Text = _oSupplier.供应商名称;
            btn_回收站.Text = utility.Public.GetHotKey("回收站查看(&M)");
            btn_回收站.Tooltip = "查看已删除的明细行";
            dgv_Main.AutoGenerateColumns = false;

            // 加载明细帐 
            if (!Read_Zhang_To_Dgv(_oPiaoInOrder.PiaoInOrderID))
            {
                // Returning early skips the totals and the header fields, and Load flags the
                // error.
                return "加载明细帐时出错！";
            }
            set_刷新合计();

            if (_WindowState == "修改" || _WindowState == "查看")
            {
                refresh_票显示();
            }

            if (_WindowState == "添加")
            {
                dtp_日期.Value = DateTime.Now;
                txt_票号.Text = UiRight.zdTexts.spec2("票号格式", Get_Max_票号());
                txt_经办人.Text = cb_经办人.Text;
                cb_备注.Text = "";
                txt_备注.Text = "";
                cb_仓库.Text = "请选择";
                // The default warehouse is used only when its ID is nonzero and the setting is on;
                // otherwise the combo keeps "请选择".
                if (Read.int_默认仓库ID() != 0 && Read.bool_使用默认仓库())
                {
                    cb_仓库.SelectedValue = Read.int_默认仓库ID();
                }
                // Copies the combo's display text after the default warehouse may have changed it.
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
            int int_票ID = _oPiaoInOrder.PiaoInOrderID;
            // Re-reads the order from storage and replaces the object loaded earlier; if the read
            // returns null, the controls keep their current values.
            o_Piao_In_Order oPiao = (o_Piao_In_Order)Read.o_Piao_In_Order(int_票ID.ToString());
            if (oPiao == null)
            {
                return;
            }
            _oPiaoInOrder = oPiao;

            txt_票号.Text = _oPiaoInOrder.票号;
            dtp_日期.Value = _oPiaoInOrder.日期;
            // DateTime.MinValue means no delivery date, so the picker keeps its existing value.
            if (_oPiaoInOrder.交货日期 != DateTime.MinValue)
            {
                dtp_交货日期.Value = _oPiaoInOrder.交货日期;
            }
            txt_经办人.Text = cb_经办人.Text = _oPiaoInOrder.经办人;
            txt_单据号.Text = _oPiaoInOrder.单据号;
            cb_备注.Text = _oPiaoInOrder.备注;
            txt_备注.Text = _oPiaoInOrder.备注;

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
            // Values must not be written into the grid's placeholder new row, so a real row is
            // added first.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                // 插入一行
                dgv_Main.Rows.Add();
                // The placeholder new row stays last, so the row just added is at RowCount - 2.
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["物料编码"];
            }

            dgv_Main.CurrentRow.Cells["物料ID"].Value = oGoods.物料ID;
            dgv_Main.CurrentRow.Cells["物料编码"].Value = oGoods.物料编码;
            dgv_Main.CurrentRow.Cells["物料名称"].Value = oGoods.物料名称;
            // 计量单位
            dgv_Main.CurrentRow.Cells["单位"].Value = oGoods.单位;
            dgv_Main.CurrentRow.Cells["型号"].Value = oGoods.型号;
            dgv_Main.CurrentRow.Cells["规格"].Value = oGoods.规格;
            dgv_Main.CurrentRow.Cells["质保期"].Value = oGoods.质保期;
            dgv_Main.CurrentRow.Cells["密度"].Value = oGoods.密度;
            dgv_Main.CurrentRow.Cells["进口件号"].Value = oGoods.进口件号;
            dgv_Main.CurrentRow.Cells["上次进价"].Value = oGoods.最近进价;
            dgv_Main.CurrentRow.Cells["本次库存"].Value = dec_库存数量;
            #endregion

            // Discount-based pricing for the current row applies only under this price setting and
            // when a supplier is set.
            if (Read.str_进价方式() == "按采购折扣" && this._oSupplier != null)
            {
                set_采购折扣核算进价及金额(dgv_Main.CurrentRow.Index, oGoods.参考进价);
            }
        }
    }
}
