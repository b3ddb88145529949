/*
 * Searches goods by the code, pinyin code, barcode or merchant code typed into txt_编码, lists
 * matches in dgv_Goods, and shows the stock rows of the current goods in dgv_NowLib. Each edit of
 * txt_编码 strips unwanted characters and calls RefreshData, which builds a LIKE condition in
 * getCond and takes a row limit from cb_数量显示类型. Moving the current row of dgv_Goods triggers a
 * stock query keyed on its hidden 商品ID cell. Up, Down and Space are caught in ProcessCmdKey, and
 * Enter or a double-click opens FrmD_InputGoods for the selected goods. Closing only hides the
 * form, so one instance and its search text survive between showings.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Parameters;

using Common;
using Frame;


namespace MainSpace
{
    /// <summary>
    /// 功能：查询商品信息
    /// </summary>
    public partial class FrmQ_查询商品信息 : FrmBaseFrame
    {
        private System.ComponentModel.IContainer components;
        private DataGridViewX dgv_Goods;
        private DevComponents.DotNetBar.PanelEx panel_NowLib;
        private DataGridViewX dgv_NowLib;
        private Panel panel_History;
        private Label lb_提示;
        private Frame.MyControls.dgvToolButton dgvToolButton_采购查询;
        private Label lb_拼音码;
        public TextBoxX txt_编码;
        private DataGridViewTextBoxColumn 库存ID;
        private DataGridViewTextBoxColumn 仓库ID;
        private DataGridViewTextBoxColumn 仓库名称;
        private DataGridViewTextBoxColumn 进价;
        private DataGridViewTextBoxColumn 数量;
        private DataGridViewTextBoxColumn 批号;
        private DataGridViewTextBoxColumn 供应商;
        private DataGridViewTextBoxColumn 入库日期;
        private DataGridViewTextBoxColumn 商品ID;
        private DataGridViewTextBoxColumn 品名;
        private DataGridViewTextBoxColumn 规格;
        private DataGridViewTextBoxColumn 品牌;
        private DataGridViewTextBoxColumn 单位;
        private DataGridViewTextBoxColumn 总数量;
        private DataGridViewTextBoxColumn 售价;
        private DataGridViewTextBoxColumn 商品折扣;
        private DataGridViewTextBoxColumn 参考售价1;
        private DataGridViewTextBoxColumn 参考售价2;
        private DataGridViewTextBoxColumn 参考售价3;
        private DataGridViewTextBoxColumn 普通限价;
        private DataGridViewTextBoxColumn 最低限价;
        private DataGridViewTextBoxColumn 特价;
        private DataGridViewTextBoxColumn 拼音码;
        private DataGridViewTextBoxColumn 条码;
        private DataGridViewTextBoxColumn 商家编码;
        private DataGridViewTextBoxColumn 分类;
        private DataGridViewTextBoxColumn 备注;
        private MyComboBox cb_数量显示类型;
        private DevComponents.Editors.ComboItem ci_前100名;
        private DevComponents.Editors.ComboItem ci_前1000名;
        private DevComponents.Editors.ComboItem ci_全部显示;

        //初始化发送事件参数
        private string _sNowDgv = "dgv_Goods";
        /// <summary>
        /// Read once in Load from the operator's rights; it controls whether lb_提示 is shown and
        /// whether show_进价 does anything.
        /// </summary>
        private bool _IsHave_进价利润查看权;
        /// <summary>
        /// Set by Key_Up and Key_Down to whichever grid _sNowDgv names.
        /// </summary>
        private DataGridViewX NowDgv;

        public FrmQ_查询商品信息()
        {
            InitializeComponent();//初始化界面
        }

        private void FrmQ_查询商品信息_Load(object sender, EventArgs e)
        {
            //权限判断：是否允许查看 商品成本
            this._IsHave_进价利润查看权 
                = biz_Right.os_NowOperatorRights.HaveRight("商品成本利润查看", "查看商品成本");

            //设计更改界面上的数量类型为最近前100名 @20080708
            this.cb_数量显示类型.SelectedIndex = 0;

            //界面初始化
            this.lb_提示.Visible = this._IsHave_进价利润查看权;
            // With generation off, binding a DataTable fills only the designer columns matched by
            // DataPropertyName, instead of adding a column for every field in the table.
            this.dgv_Goods.AutoGenerateColumns = false;
            this.dgv_NowLib.AutoGenerateColumns = false;
            // Purchase price starts hidden on every load; only users with the cost right can
            // reveal it, by pressing Space.
            this.dgv_NowLib.Columns["进价"].Visible = false;

            //排序要隐藏的列
            this.dgvToolButton_采购查询.set_精简模式();

            //查找
            Common.CommonFunction.Search_KeyWords(ref this.dgv_Goods, this.Font);

            // Under the price-scheme setting, the discount column goes and the three reference
            // price columns stay; otherwise the reverse. The Contains checks keep Remove from
            // failing when a column is already gone.
            if (Frame.global_Set.is_售价方案 == "是")
            {
                if (this.dgv_Goods.Columns.Contains("商品折扣"))
                    this.dgv_Goods.Columns.Remove("商品折扣");
            }
            else
            {
                if (this.dgv_Goods.Columns.Contains("参考售价1"))
                    this.dgv_Goods.Columns.Remove("参考售价1");
                if (this.dgv_Goods.Columns.Contains("参考售价2"))
                    this.dgv_Goods.Columns.Remove("参考售价2");
                if (this.dgv_Goods.Columns.Contains("参考售价3"))
                    this.dgv_Goods.Columns.Remove("参考售价3");
            }
        }
        /// <summary>
        /// 焦点
        /// </summary>
      
        private void FrmQ_查询商品信息_Shown(object sender, EventArgs e)
        {
            // Because closing only hides the form, earlier text is still present on reshow; the
            // caret is put after it.
            this.txt_编码.Focus();
            this.txt_编码.SelectionStart = this.txt_编码.Text.Length;
        }
        #region Key操作
        /// <summary>
        /// Key操作：上
        /// </summary>
        public void Key_Up()
        {
            string sCellName;
            if (this._sNowDgv == "dgv_Goods")
            {
                this.NowDgv = this.dgv_Goods;
                sCellName = "品名";
            }
            else if (this._sNowDgv == "dgv_NowLib")
            {
                this.NowDgv = this.dgv_NowLib;
                sCellName = "仓库名称";
            }
            else
            { return; }

            // Stops on an empty grid, where SelectedRows[0] would have no row to read.
            if (this.NowDgv.Rows.Count <= 0) return;

            //移动行
            if (this.NowDgv.SelectedRows[0].Index > 0)
                this.NowDgv.CurrentCell = this.NowDgv.Rows[this.NowDgv.CurrentRow.Index - 1].Cells[sCellName];
        }

        /// <summary>
        /// Key操作：下
        /// </summary>
        public void Key_Down()
        {
            string sCellName;
            if (this._sNowDgv == "dgv_Goods")
            {
                this.NowDgv = this.dgv_Goods;
                sCellName = "品名";
            }
            else if (this._sNowDgv == "dgv_NowLib")
            {
                this.NowDgv = this.dgv_NowLib;
                sCellName = "仓库名称";
            }
            else
            { return; }

            if (this.NowDgv.Rows.Count <= 0) return;

            //移动行
            if (this.NowDgv.SelectedRows[0].Index < this.NowDgv.Rows.Count - 1)
                this.NowDgv.CurrentCell = this.NowDgv.Rows[this.NowDgv.CurrentRow.Index + 1].Cells[sCellName];
        }

        private void dgv_Goods_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click needs this right, and Key_Enter then checks a second right, so both
            // must be granted.
            if (!biz_Right.os_NowOperatorRights.HaveRight("新增商品资料", "查询商品信息界面增加商品")) return;
            
            Key_Enter();
        }

        //重置进价显示
        public void show_进价()
        {
            if (!this._IsHave_进价利润查看权) return;
            // Each call flips visibility, so pressing Space twice restores the original state.
            this.dgv_NowLib.Columns["进价"].Visible = !this.dgv_NowLib.Columns["进价"].Visible;
        }
        #endregion Key操作
        #region Key_Enter

        /// <summary>
        /// Key操作：Enter
        /// </summary>
        public void Key_Enter()
        {
            if (!biz_Right.os_NowOperatorRights.HaveRight("新增商品资料", "修改商品资料")) return;
            if (this.dgv_Goods.RowCount < 1) return;
            if (this.dgv_Goods.SelectedRows.Count < 1) return;
            // Reads the goods ID from the hidden 商品ID cell of the single selected row (MultiSelect
            // is off).
            string sGoodsID = this.dgv_Goods.SelectedRows[0].Cells["商品ID"].Value.ToString();
            Parameters.o_Goods oGoods = Parameters.biz_Goods.Query_oByID(sGoodsID);
            // A null result is reported as a database failure and the dialog is not opened.
            if (oGoods == null)
            {
                System.Windows.Forms.MessageBox.Show("查询商品所属分类时发生错误，请确认数据库服务器是否可用！");
                return;
            }

            //设置传入的参数值
            Common.FrmD_InputGoods m_FrmD_InputGoods = new Common.FrmD_InputGoods();
            m_FrmD_InputGoods._oGoods                = oGoods;
            m_FrmD_InputGoods._strOperatorType       = "查询商品信息";
            m_FrmD_InputGoods._GoodsTypeNumber       = oGoods.分类编号;
            // Looks up the category name by number; when no category matches, _GoodsTypeName is
            // simply left unset.
            Parameters.o_GoodsType o_GoodsType = Parameters.biz_GoodsType.Query_oByCond(" where 编号 = " + oGoods.分类编号 + "");
            if (o_GoodsType != null)
                m_FrmD_InputGoods._GoodsTypeName     = o_GoodsType.名称;
            m_FrmD_InputGoods.chk_设置下级商品.Enabled = false;
            m_FrmD_InputGoods.chk_设置上级商品.Enabled = false;

            //显示窗口
            m_FrmD_InputGoods.ShowDialog();

            return;
        }


        #endregion Key_Enter
        #region Other
        private string getCond()
        {
            string sCond = "";

            //品名、条码、商家编码模糊查询
            string sTemp = txt_编码.Text.Trim();
            if (sTemp != "")
            {
                // Single quotes are doubled for the SQL literal. For example, ab'c becomes ab''c,
                // which is matched directly against barcode and merchant code.
                string sText = txt_编码.Text.Trim().Replace("'", "''");
                // The product name is matched against sBianMa_Cond's result rather than the raw
                // text.
                sTemp = Common.CommonFunction.sBianMa_Cond(sText);
                sCond = sCond + " and (物流商品库.品名 like '%" + sTemp + "%'";
                sCond = sCond + " or 物流商品库.条码 like '%" + sText + "%' or 物流商品库.商家编码 like '%" + sText + "%')";
            }
            sCond = sCond + " ";

            // Returns an " and (...)" fragment for appending to other conditions; empty input
            // yields just a space.
            return sCond;
        }

        #endregion
        #region RefreshData方法

        public void RefreshData()
        {
            // Empty input clears the grid instead of querying every product.
            if (this.txt_编码.Text.Trim() == "")
            {
                dgv_Goods.DataSource = null;
                return;
            }

            string sCond = this.getCond();
            string sGoodsNumber = "";
            System.Data.DataSet ds商品 = null;

            // The limit is the selected item's string with 最近前 removed, so "最近前100名" gives "100名".
            // The stock-table choice, or no selection, leaves it empty.
            if (this.cb_数量显示类型.SelectedItem != null && this.cb_数量显示类型.SelectedItem.ToString() != "现有库存表内容")
                sGoodsNumber = this.cb_数量显示类型.SelectedItem.ToString().Replace("最近前", "");

            ds商品 = new Parameters.db_NowLib().Get_商品资料列表(sCond, "", "", false, "", true, sGoodsNumber);
            if (ds商品 != null && ds商品.Tables[0] != null && ds商品.Tables[0].Rows.Count >= 0)
                dgv_Goods.DataSource = ds商品.Tables[0];
            else
                dgv_Goods.DataSource = null;
        }

        #endregion RefreshData方法

        //当前选定行改变的响应事件
        private void dgv_Goods_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the goods grid is emptied or unbound, and then stale stock
            // rows are cleared.
            if (dgv_Goods.CurrentRow == null)
            {
                if (dgv_NowLib.DataSource != null)
                    dgv_NowLib.DataSource = null;
                return;
            }

            // This runs on every change of current cell, even within the same row, so the stock
            // query repeats each time.
            string sFilter = " and 库存表.GoodsID = " + dgv_Goods.CurrentRow.Cells["商品ID"].Value.ToString();

            System.Data.DataSet ds当前库存;
            Parameters.db_NowLib m_db_NowLib = new Parameters.db_NowLib();
            ds当前库存 = m_db_NowLib.Get_当前库存列表(sFilter, "", false, "");
            if(ds当前库存!=null&&ds当前库存.Tables[0]!=null&&ds当前库存.Tables[0].Rows.Count>=0)
                dgv_NowLib.DataSource = ds当前库存.Tables[0];
            else
                dgv_NowLib.DataSource = null;
        }
        private void dgv_Goods_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //调用查找函数
            CommonFunction.Search_KeyWords(this.txt_编码.Text, true);
        }
        private void FrmQ_查询商品信息_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the instance alive, so later showings reuse its grids and
            // settings.
            this.Visible = false;
            e.Cancel = true; 
        }


        #region ProcessCmdKey方法
        /// <summary>
        /// 本方法 = 处理主菜单快捷键方法
        /// 并屏蔽某些按键的功能
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true consumes Up, Down and Space before the focused control sees them. Row
            // movement therefore works while typing, but a space cannot be typed into txt_编码.
            if (keyData == Keys.Up)            //↑
            {
                Key_Up();
                return true;
            }
            else if (keyData == Keys.Down)         //↓
            {
                Key_Down();
                return true;
            }
            else if (keyData == Keys.Left)          //←
            {
                // Left and Right only pull focus back to the search box; falling through to return
                // false lets normal caret movement still happen.
                if (!this.txt_编码.Focused)
                    this.txt_编码.Focus();
            }
            else if (keyData == Keys.Right)         //→
            {
                if (!this.txt_编码.Focused)
                    this.txt_编码.Focus();
            }
            else if (keyData == Keys.Space)         //空格
            {
                this.show_进价();
                return true;
            }

            return false;
        }

        #endregion ProcessCmdKey方法

        #region 控件事件
        private void txt_编码_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged again whenever the value actually changes, so this
            // handler can run a second time, and RefreshData runs on each pass.
            this.txt_编码.Text = Common.CommonBiz.To_过滤特殊字符(this.txt_编码.Text);
            this.txt_编码.Text = this.txt_编码.Text.Replace("'", "");

            // txt_编码 is public, so text can be set before Load runs, while AutoGenerateColumns
            // still has its default of true.
            if (this.dgv_Goods.AutoGenerateColumns)
            {
                this.dgv_Goods.AutoGenerateColumns = false;
                this.dgv_NowLib.AutoGenerateColumns = false;
            }
            this.RefreshData();
        }

        private void txt_编码_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                // Enter needs the same right as a double-click before Key_Enter applies its own
                // check.
                if (biz_Right.os_NowOperatorRights.HaveRight("新增商品资料", "查询商品信息界面增加商品"))
                {
                    this.Key_Enter();
                }
            }
        }

        #endregion 控件事件
    }
}
