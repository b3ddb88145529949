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
            this.deleted_帐 = new ArrayList();
        }

        private void Frm_OutLib_Edit_Load(object sender, EventArgs e)
        {
            //1.加载 要编辑、查看的票
            if (_WindowState == PubConstant._WindowState_Edit || _WindowState == PubConstant._WindowState_View)
            {
                _oPiaoOutOrder = (Parameters.o_Piao_Out_Order)Parameters.biz_Piao_Out_Order.Query_By_ID(_PiaoOutID);
                if (null == _oPiaoOutOrder)
                {
                    MessageBox.Show("未找到该销售单！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    _Is加载票时发生异常 = true;
                }
            }

            //2.新票
            if (_WindowState == PubConstant._WindowState_New || null == _oPiaoOutOrder)
            {
                _oPiaoOutOrder = new Parameters.o_Piao_Out_Order();
                _oPiaoOutOrder.状态 = "未审核";
            }

            //3.预收款 权限
            if (_WindowState == PubConstant._WindowState_View
                || !RightManage.frmRightOption.GetInstance().HasRight("销售管理", "顾客预收款"))
            {
                this.btn_顾客预收款.Enabled = false;
            }

            // Only unaudited orders get editable advance and discount columns. New orders are
            // always set to 未审核 above.
            if (_oPiaoOutOrder.状态 == "未审核")
            {
                this.dgv_Main.Columns["预收金额"].ReadOnly = false;
                this.dgv_Main.Columns["优惠金额"].ReadOnly = false;
            }

            //4.顾客
            if (_oPiaoOutOrder.顾客ID > 0)
            { this._oCustomer = (Parameters.o_Customer)Parameters.biz_Customer.Query_By_ID(this._oPiaoOutOrder.顾客ID.ToString()); }

            // The fallback order is the stored customer, then the default customer, then an empty
            // customer. After this block _oCustomer is never null.
            if (this._oCustomer == null)
            {
                Parameters.o_Customer oCustomer = (Parameters.o_Customer)Parameters.biz_Customer.Query_默认顾客();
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
                this._oCustomerType = null;
            }
            else
            {
                this._oCustomerType = (Parameters.o_CustomerType)Parameters.biz_CustomerType.Query_By_ID(this._oCustomer.顾客类型ID.ToString());
            }

            //6.正文内容
            new Frame.CommFun().Common_Dgv(this.dgv_Main);

            _isHave_修改销售价权 = RightManage.frmRightOption.GetInstance().HasRight("销售单", "修改销售价");
            // Without the price right the 售价 column is hidden and greyed.
            if (!_isHave_修改销售价权)
            {
                this.dgv_Main.Columns["售价"].Visible = _isHave_修改销售价权;
                this.dgv_Main.Columns["售价"].DefaultCellStyle.BackColor = Color.FromArgb(224, 224, 224);
            }

            //7.通用外观
            string strError = Init初始化通用外观();
            if (strError != "")
            {
                Frame.CommDialog.Dialog_Error(strError);
                _Is加载票时发生异常 = true;
            }

            //8.单据状态
            if (this._WindowState == PubConstant._WindowState_View)
            {
                setControlsReadOnly();
            }

            this._IsInitOk = true;
        }

        private void Frm_OutLib_Edit_Shown(object sender, EventArgs e)
        {
            this.dgv_Main.Focus();

            if (_WindowState != PubConstant._WindowState_View)
            {
                this.txt_顾客IME.Focus();
                this.txt_顾客IME.Select();
            }

            if (_WindowState == PubConstant._WindowState_Edit)
            {
                this.dgv_Main.Select();
                // In edit mode focus goes to the last grid row. This indexes Rows.Count - 1, so
                // the grid must have at least one row.
                this.dgv_Main.CurrentCell = this.dgv_Main.Rows[this.dgv_Main.Rows.Count - 1].Cells["IDGoodsPinYin"];
            }

            // Load only sets the flag. The form closes here, after it has been shown.
            if (_Is加载票时发生异常)
            {
                this.Close();
            }
        }

        public void Add_一行商品(Parameters.o_Goods oGoods)
        {
            if (null == oGoods)
            {
                return;
            }

            // CurrentRow must not be null here. Adding goods while the placeholder row is current
            // first creates a real row to fill.
            if (dgv_Main.CurrentRow.IsNewRow)
            {
                dgv_Main.Rows.Add();
                // Rows.Add appends above the new-row placeholder, so the added row is at RowCount
                // - 2. Moving CurrentCell there makes the CurrentRow writes below fill that row
                // and not the placeholder.
                dgv_Main.CurrentCell = dgv_Main.Rows[dgv_Main.RowCount - 2].Cells["IDGoodsPinYin"];
            }

            dgv_Main.CurrentRow.Cells["IDGoods"].Value = oGoods.商品ID;
            dgv_Main.CurrentRow.Cells["IDGoodsPinYin"].Value = oGoods.拼音码;
            dgv_Main.CurrentRow.Cells["名称"].Value = oGoods.品名;
            dgv_Main.CurrentRow.Cells["规格"].Value = oGoods.规格;
            dgv_Main.CurrentRow.Cells["产地"].Value = oGoods.产地;
            dgv_Main.CurrentRow.Cells["编码"].Value = oGoods.商家编码;
            dgv_Main.CurrentRow.Cells["单位"].Value = oGoods.单位;
            dgv_Main.CurrentRow.Cells["倍数"].Value = oGoods.每XX重量单位为多少个();
            dgv_Main.CurrentRow.Cells["weight_details"].Value = oGoods.重量明细;
            dgv_Main.CurrentRow.Cells["产地"].Value = oGoods.产地;
            dgv_Main.CurrentRow.Cells["标准价"].Value = oGoods.参考售价.ToString("0.00");
            dgv_Main.CurrentRow.Cells["进价"].Value = oGoods.默认进价.ToString("0.00");
            dgv_Main.CurrentRow.Cells["批发价"].Value = oGoods.参考售价.ToString("0.00");

            //顾客 价格 刷新
            int int_顾客ID = _oCustomer.顾客ID;
            decimal dec_销售基价 = Parameters.biz_Goods.Query_顾客售价(int_顾客ID.ToString(), oGoods.商品ID.ToString());
            // Math.Round with no digits rounds to a whole number using banker's rounding, so 12.5
            // becomes 12 and 13.5 becomes 14.
            dgv_Main.CurrentRow.Cells["基价"].Value = Math.Round(dec_销售基价);
            dgv_Main.CurrentRow.Cells["卖货量"].Value = 1;

            //商品类别
            Parameters.o_GoodsType oGoodsType = (Parameters.o_GoodsType)Parameters.biz_GoodsType.Query_By_Where(" where ID = '" + oGoods.商品类别 + "'");
            if (null != oGoodsType)
            {
                dgv_Main.CurrentRow.Cells["WeightMode"].Value = oGoodsType.名称;
            }

            decimal dec_折扣;
            if (oGoods.参考售价 == 0)
            {
                dec_折扣 = 1;
            }
            else
            {
                // 售价 holds a ratio, not an amount: a customer price of 8 against a standard price
                // of 10 stores 0.8. A zero standard price gives 1 instead of dividing by zero.
                dec_折扣 = dec_销售基价 / oGoods.参考售价;
            }
            dgv_Main.CurrentRow.Cells["售价"].Value = dec_折扣;

            //库存
            decimal dec = new Parameters.db_NowLib().Get_库存数量(" where GoodsID = " + oGoods.商品ID.ToString());
            dgv_Main.CurrentRow.Cells["oxAvailable"].Value = dec;
        }

        //封装 泛型处理 成 字符类型
        private string getCellText(DataGridViewCell cell)
        {
            // A missing cell and an empty value both give "", so callers parse "" instead of
            // handling null.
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

            zhang.订单帐ID = Frame.CommFun.ToInt(getCellText(row.Cells["IDZhang"]));
            zhang.订单票ID = Frame.CommFun.ToInt(getCellText(row.Cells["IDOrder"]));
            zhang.商品ID = Frame.CommFun.ToInt(getCellText(row.Cells["IDGoods"]));
            zhang.售价 = Convert.ToDecimal(row.Cells["基价"].Value);
            zhang.数量 = Convert.ToDecimal(row.Cells["卖货量"].Value);
            zhang.售价 = Convert.ToDecimal(row.Cells["售价"].Value);

            if (zhang.单总金额2 > 9999)
            {
                zhang.售价 = 1;
            }

            // 微调 is only copied when the cell has a value; otherwise the new entity keeps its
            // default.
            if (null != row.Cells["微调"].Value)
            {
                zhang.微调 = row.Cells["微调"].Value.ToString();
            }

            if (editType == PubConstant._WindowState_New)
            {
                int ID = 0;
                isOk = Parameters.biz_Zhang_Out_Order.Add(zhang, ref ID);
                // The ID from Add is written back before isOk is checked, so the row gets whatever
                // ID Add returned.
                row.Cells["IDZhang"].Value = ID;
                if (!isOk)
                {
                    return false;
                }
            }

            if (editType == PubConstant._WindowState_Edit)
            {
                isOk = Parameters.biz_Zhang_Out_Order.Edit(zhang);
            }

            // The row is marked 已保存 for any editType except a failed insert.
            row.Cells["状态"].Value = "已保存";
            return true;
        }
    }
}
